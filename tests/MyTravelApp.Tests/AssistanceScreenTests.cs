using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MyTravelApp.Models;
using Xunit;

namespace MyTravelApp.Tests
{
	// Home tile 1 (assistance requests) and tile 3 (contacts), typed into the phone stand-in.
	[Collection("InsurerServices")]
	public class AssistanceScreenTests
	{
		/// <summary>
		/// The collection's single fixture, shared by every test here. Its Log fills with lines
		/// from the service's error output.
		/// </summary>
		readonly InsurerServicesFixture server;

		public AssistanceScreenTests(InsurerServicesFixture server) { this.server = server; }

		/// <summary>
		/// Keeps the prefix first and the new commands after it, in order. For example, WithPolicy
		/// followed by "back" and "tap 4".
		/// </summary>
		static string[] Then(string[] before, params string[] commands) => before.Concat(commands).ToArray();

		[Fact]
		public void PickedPolicyListsItsInsuredAndEventsOrAlertsItHasNone()
		{
			var output = PhoneRunner.Run(server, PhoneRunner.NewDataFolder(), Then(PhoneRunner.WithPolicy, "back",
				"tap 3", "type 1 1000456", "type 2 Luca", "type 3 Bianchi", "tap 4", "back", "tap 4", "pick 1 1", "yes"));
			Assert.Contains("[3] Button: Soccorso stradale", output);
			Assert.Contains("No events are covered by this policy.", output);
			// LastIndexOf("== ") cuts the output at the last screen header, so these two checks
			// look only at the final screen. If no header were printed, Substring(-1) would throw
			// and fail the test.
			Assert.Contains("[2] Picker Insured person: Bianchi Luca", output.Substring(output.LastIndexOf("== ")));
			Assert.DoesNotContain("Button: Soccorso stradale", output.Substring(output.LastIndexOf("== ")));
		}

		[Fact]
		public void RoadRequestNeedsThePhoneThenStoresTheDossierAndItsNotification()
		{
			// Kept in a variable because the phone's SQLite file in this folder is opened again
			// after the run.
			var data = PhoneRunner.NewDataFolder();
			var output = PhoneRunner.Run(server, data, Then(PhoneRunner.WithPolicy, "back", "tap 4", "pick 2 1", "tap 3",
				"type 2 AB123CD", "tap 5", "yes", "type 3 +39 333 1234567", "type 4 Flat tyre", "tap 5", "yes", "yes",
				"tap 5", "tap 7", "tap 1"));
			Assert.Contains("Picker Insured person: Rossi Anna", output);
			Assert.Contains("Milano 20121", output);
			Assert.Contains("Entry (Address): 45.46420 N 9.19000 E", output);
			Assert.Contains("== ALERT: Missing fields", output);
			// Group 1 captures the file number, "D" followed by digits. With no match, Value is
			// empty, and NotEmpty rejects that.
			var file = Regex.Match(output, @"We will call you at \+39 333 1234567\. Your assistance file is (D\d+)\.").Groups[1].Value;
			Assert.NotEmpty(file);
			// Assert.Contains on the List<string> Log needs a line equal to this whole string, not
			// a line that only contains it.
			Assert.Contains("dossier " + file + ": town \"Milano\", country \"Italia\"", server.Log);
			// Home, then Private area, Notifications: the dossier's notification opens.
			Assert.Contains("Assistance requested. File number: " + file, output.Substring(output.LastIndexOf("== ShowNotificationView")));

			// The dossier has no page: it is read from the phone's file.
			using var db = new SQLite.SQLiteConnection(Path.Combine(data, "data.sqlite3"));
			// The "?" is bound to the captured file number, so the row is found by its dossier
			// file.
			Assert.Equal("Anna", db.ExecuteScalar<string>("select CustomerName from AssistanceDossier where File = ?", file));
		}

		[Fact]
		public void WorkmanAndAccidentRequestsTakeTheirOwnFields()
		{
			// The gps command's position, 41.9 12.48, is expected to resolve to "Roma 00184". The
			// loop at the end looks for "Roma" in the log line of each dossier.
			var output = PhoneRunner.Run(server, PhoneRunner.NewDataFolder(), Then(PhoneRunner.WithPolicy, "back",
				"tap 4", "tap 4", "gps 41.9 12.48", "type 2 Kitchen sink", "type 3 0212345678", "tap 5", "yes", "yes",
				"tap 4", "tap 5", "type 2 055 1234", "type 3 Fell down", "tap 4", "yes", "yes"));
			Assert.Contains("Roma 00184", output);
			Assert.Contains("[2] Entry (Destination): Kitchen sink", output);
			Assert.Contains("We will call you at 0212345678. Your assistance file is D", output);
			Assert.Contains("[2] Entry (Phone number): 055 1234", output);
			Assert.Contains("We will call you at 055 1234. Your assistance file is D", output);
			// Every file number printed in the output must have its own log line, so both requests
			// in the script are checked.
			foreach (Match file in Regex.Matches(output, @"Your assistance file is (D\d+)\."))
				Assert.Contains("dossier " + file.Groups[1].Value + ": town \"Roma\", country \"Italia\"", server.Log);
		}

		[Fact]
		public void ContactsDialOpenTheRefundSiteAndTheDisclaimer()
		{
			// This script has no policy prefix. It runs only the taps and the yes answers to the
			// prompts.
			var output = PhoneRunner.Run(server, PhoneRunner.NewDataFolder(), "tap 1", "back", "tap 6", "tap 3", "yes", "tap 4", "yes", "tap 5");
			Assert.Contains("(dialling " + Configuration.Get().AssistancePhoneNumber + ")", output);
			// The closing parenthesis is left out, so anything printed after the configured URL
			// still matches.
			Assert.Contains("(opened " + Configuration.Get().RequestIndemnityUrl, output);
			Assert.Contains("Calls are answered by the assistance operations centre.", output);
		}
	}
}
