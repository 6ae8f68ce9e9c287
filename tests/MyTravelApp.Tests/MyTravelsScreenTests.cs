using System.Linq;
using Xunit;

namespace MyTravelApp.Tests
{
	/// <summary>The My travels jobs, typed into the phone stand-in from the home page of a registered user with a policy.</summary>
	[Collection("InsurerServices")]
	public class MyTravelsScreenTests
	{
		readonly InsurerServicesFixture server;

		public MyTravelsScreenTests(InsurerServicesFixture server) { this.server = server; }

		/// <summary>Opens My travels from home, then types the commands; item 0 is the menu, item i what command i showed.</summary>
		string[] Run(params string[] commands)
		{
			// "back" and then "tap 7" follow the policy setup to open My travels. Skipping the
			// prefix's screens leaves the menu at index 0.
			var prefix = PhoneRunner.WithPolicy.Concat(new[] { "back", "tap 7" }).ToArray();
			return PhoneRunner.Screens(server, prefix.Concat(commands).ToArray()).Skip(prefix.Length).ToArray();
		}

		/// <summary>A new travel to the country at that index of the stand-in's nations, opened.</summary>
		static readonly string[] NewTravel = { "tap 4", "tap 1", "pick 1 2", "tap 2", "tap 1" };

		[Fact]
		public void MenuPoliciesAndCountryLookups()
		{
			// Command n's screen is s[n]. For example, "tap 6" is command 11, and s[11] shows the
			// converter's first result, 1.082.
			var s = Run("tap 2", "yes", "tap 3", "tap 1", "back", "back",
				"tap 5", "pick 1 2", "pick 2 1", "back",
				"tap 6", "type 1 2", "pick 3 4", "type 1 abc", "back",
				"tap 7", "pick 1 4", "back", "tap 8", "pick 1 1", "back", "tap 1");
			Assert.All(new[] { "My policies", "Travel list", "Embassies", "Currency converter", "My vaccinations", "Emergency numbers" }, t => Assert.Contains(t, s[0]));
			Assert.Contains("(opened http://www.insurer.example/)", s[2]);
			Assert.Contains("[1] Button: Travel Assistance", s[3]);
			Assert.Contains("== ShowPolicyView", s[4]);
			Assert.Contains("1000123", s[4]);
			Assert.Contains("Ambasciata d'Italia a Tokyo", s[8]);
			Assert.Contains("1-1 Umeda, Kita-ku, Osaka\nPhone\n+81 6 0000 0000\nE-mail\ncons.osaka@example.org\nWebsite\nhttp://amb.example.org/osaka", s[9]);
			// The phone's culture writes the numbers and the rates' date.
			Assert.Matches(@"Result\n1[.,]082\nLast update\n\S*2024", s[11]);
			Assert.Matches(@"Result\n2[.,]165\n", s[12]);
			Assert.Matches(@"Result\n339[.,]0\n", s[13]);
			// "type 1 abc" is command 14. Its screen still shows 339.0, the result left by "pick 3
			// 4".
			Assert.Matches(@"Result\n339[.,]0\n", s[14]);
			// A phone in English reads "1.5" as one and a half too.
			Assert.Contains("Result\n1.624\n", PhoneRunner.Run(server.Url, PhoneRunner.NewDataFolder(), new[] { "--locale", "en-US" },
				PhoneRunner.Registered.Concat(new[] { "back", "tap 7", "tap 6", "type 1 1.5" }).ToArray()));
			Assert.Contains("Febbre gialla", s[16]);
			Assert.DoesNotContain("Febbre gialla", s[17]);
			Assert.Contains("Epatite A", s[17]);
			Assert.Contains("Polizia\n190", s[19]);
			Assert.Contains("Vigili del fuoco\n18", s[20]);
			Assert.Contains("== MainPageAssistanceView", s[22]);
		}

		[Fact]
		public void TravelWithItsCountryInformationIsAddedAndDeleted()
		{
			// NewTravel's five commands are s[1] to s[5]. The rest start at s[6]: the "no" at
			// s[16] keeps the travel page, and the "yes" at s[18] empties the list.
			var s = Run(NewTravel.Concat(new[] { "tap 3", "pick 1 1", "back", "tap 4", "back", "tap 5", "back", "tap 6", "back", "tap 7", "no", "tap 7", "yes" }).ToArray());
			Assert.Contains("You have no travels yet", s[1]);
			Assert.Contains("[1] Button: Giappone", s[4]);
			Assert.Contains("Places", s[5]);
			Assert.Contains("Useful information", s[5]);
			Assert.Contains("2-5-4 Mita, Minato-ku, Tokyo", s[6]);
			Assert.Contains("cons.osaka@example.org", s[7]);
			Assert.Contains("Ambulanza e vigili del fuoco\n119", s[9]);
			Assert.Contains("Encefalite giapponese", s[11]);
			Assert.Contains("Passaporto valido per tutta la durata del soggiorno.", s[13]);
			Assert.Contains("== ALERT:", s[15]);
			Assert.Contains("[1] Button: Places", s[16]);
			Assert.Contains("You have no travels yet", s[18]);
		}

		[Fact]
		public void HotelsExcursionsAndTransportsAreAddedShownEditedAndDeleted()
		{
			// Each kind: New, Save empty (alert), fill, Save; open, Edit, change, Save; back, open, Delete.
			string[] Place(int tile, int field, int save) => new[] { "tap " + tile, "tap 1", "tap " + save, "yes", "type " + field + " Alpha", "tap " + save,
				"tap 1", "tap 1", "type " + field + " Beta", "tap " + save, "back", "tap 1", "tap 2", "yes", "back" };
			// NewTravel plus "tap 1" take commands 1 to 6. Each Place is 15 commands long, so the
			// three kinds start at 7, 22 and 37.
			var s = Run(NewTravel.Concat(new[] { "tap 1" }).Concat(Place(1, 1, 9)).Concat(Place(2, 2, 9)).Concat(Place(3, 2, 10)).ToArray());
			foreach (var k in new[] { 7, 22, 37 })
			{
				// Offsets within Place are: +2 is the empty save, +5 the first save, +6 the opened
				// item, +9 the save after editing, +10 back in the list, +12 delete and +13 its
				// confirmation.
				Assert.Contains("== ALERT: Missing fields", s[k + 2]);
				Assert.Contains("[1] Button: Alpha", s[k + 5]);
				Assert.Contains("== Show", s[k + 6]);
				Assert.Contains("Alpha", s[k + 6]);
				Assert.Contains("== Show", s[k + 9]);
				Assert.Contains("Beta", s[k + 9]);
				Assert.Contains("[1] Button: Beta", s[k + 10]);
				Assert.Contains("== ALERT:", s[k + 12]);
				Assert.DoesNotContain("Button: Beta", s[k + 13]);
			}
		}

		[Fact]
		public void ChecklistsAndTheirItemsAreKept()
		{
			// Screens by command position: s[8] is the empty save and s[11] the saved "Valigia".
			// s[17] shows two unchecked items. s[18], s[20] and s[23] show a check set, kept after
			// reopening, then cleared. s[27] and s[28] show the edit, s[31] the deletion of
			// "Passaporto", and s[34] and s[36] the rename and the checklist's removal.
			var s = Run(NewTravel.Concat(new[] { "tap 2", "tap 1", "tap 2", "yes", "type 1 Valigia", "tap 2",
				"tap 1", "type 1 Passaporto", "tap 3", "tap 3", "type 1 Caricatore", "tap 3",
				"tap 1", "back", "tap 1", "tap 1", "back", "tap 1",
				"tap 4", "tap 1", "type 1 Caricatore USB", "tap 3", "back", "tap 2", "tap 2", "yes",
				"tap 4", "type 1 Bagaglio", "tap 2", "tap 5", "yes" }).ToArray());
			Assert.Contains("== ALERT: Missing fields", s[8]);
			Assert.Contains("== ShowCheckListView", s[11]);
			Assert.Contains("[1] CheckBox: [ ]\n[2] Button: Passaporto\n[3] CheckBox: [ ]\n[4] Button: Caricatore", s[17]);
			Assert.Contains("[1] CheckBox: [x]", s[18]);
			Assert.Contains("[1] CheckBox: [x]", s[20]);
			Assert.Contains("[1] CheckBox: [ ]", s[23]);
			Assert.Contains("Caricatore USB", s[27]);
			Assert.Contains("[4] Button: Caricatore USB", s[28]);
			Assert.Contains("[2] Button: Caricatore USB", s[31]);
			Assert.DoesNotContain("Passaporto", s[31]);
			Assert.Contains("Bagaglio", s[34]);
			Assert.Contains("You have no checklists yet", s[36]);
		}
	}
}
