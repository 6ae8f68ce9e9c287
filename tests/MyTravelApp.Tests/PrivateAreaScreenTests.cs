/*
 * Walks the Private area through the phone process and checks the printed screens. Run splits the
 * output at "\n> ", so item 0 is the first screen and item k what command k showed. Assertions
 * mostly count from the end (s[^n]), so they hold whatever prefix came before. The data folder is
 * a field, so a test's later Run calls restart the phone on the data its earlier calls stored.
 * xUnit builds a new instance, and so a new folder, for every test.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MyTravelApp.Tests
{
	/// <summary>The Private area through the phone stand-in: its menu, documents, vaccinations, medical info, ICE numbers and notifications.</summary>
	[Collection("InsurerServices")]
	public class PrivateAreaScreenTests
	{
		readonly InsurerServicesFixture server;
		readonly string data = PhoneRunner.NewDataFolder();

		public PrivateAreaScreenTests(InsurerServicesFixture server) { this.server = server; }

		/// <summary>What the phone printed after each command, the first screen at 0.</summary>
		string[] Run(params string[] commands) => PhoneRunner.Run(server, data, commands).Split("\n> ");

		/// <summary>Registered, back home, into the Private area.</summary>
		static string[] PrivateArea(params string[] commands) => PhoneRunner.Registered.Concat(new[] { "back", "tap 5" }).Concat(commands).ToArray();

		[Fact]
		public void DocumentsAreFiledShownEditedAndDeletedAndTheExpiringOneIsAlertedOnTheNextStart()
		{
			// The picture file sits in the phone's data folder, and its path is sent as the
			// command line right after "tap 7".
			var photo = Path.Combine(data, "passport.png");
			File.WriteAllBytes(photo, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
			// Ten days ahead, in the yyyy-MM-dd form the date command takes; this near expiry is
			// what raises the alert at the next start.
			var soon = DateTime.Today.AddDays(10).ToString("yyyy-MM-dd");
			var s = Run(PrivateArea("tap 3", "tap 1", "tap 8", "yes",
				"pick 1 1", "type 2 YA1234567", "type 3 Questura di Roma", "date 4 2020-01-15", "date 5 " + soon, "tap 7", photo, "tap 8",
				"tap 2", "tap 9", "tap 1", "tap 1", "type 2 YB7654321", "tap 8"));
			// Registered has 5 commands, so s[5] follows the last of them, s[6] the "back" and
			// s[7] the "tap 5" that opens the menu.
			var menu = s[PhoneRunner.Registered.Length + 2];
			Assert.All(new[] { "My documents", "My vaccinations", "Medical information", "ICE numbers", "My notifications" }, e => Assert.Contains("Button: " + e, menu));
			// Counting back, s[^16] follows the first "tap 8", which saves the empty form; the
			// issue date typed as 2020-01-15 shows as 15/01/2020 at s[^4].
			Assert.Contains("== ALERT: Missing fields", s[^16]);
			Assert.Contains("[1] Button: Passaporto", s[^7]);
			Assert.DoesNotContain("Passaporto", s[^6]);
			Assert.Contains("Passaporto\nNumber\nYA1234567\nIssued by\nQuestura di Roma\nIssue date\n15/01/2020", s[^4]);
			Assert.Contains("Image: (picture)", s[^4]);
			Assert.Contains("Picker Type: Passaporto (disabled)", s[^2]);
			Assert.Contains("YB7654321", s[^1]);

			// A new run on the same folder: its first screen carries the expiry alert, and s[^3],
			// the document opened again, still has the edited number and the picture.
			s = Run("yes", "tap 5", "tap 3", "tap 1", "tap 2", "yes");
			Assert.Contains("== ALERT: Document expiring\nYour Passaporto is about to expire.", s[0]);
			Assert.Contains("YB7654321", s[^3]);
			Assert.Contains("Image: (picture)", s[^3]);
			Assert.Contains("You have no documents yet", s[^1]);
		}

		[Fact]
		public void VaccinationsMedicalInfoAndIceNumbersAreAddedShownEditedAndDeleted()
		{
			var s = Run(PrivateArea("tap 4", "tap 1", "tap 6", "yes", "type 1 Febbre gialla", "date 2 2024-05-02", "tap 6",
				"tap 1", "tap 1", "type 1 Tetano", "tap 6", "back", "tap 1", "tap 2", "yes"));
			Assert.Contains("== ALERT: Missing fields", s[^13]);
			Assert.Contains("[1] Button: Febbre gialla", s[^9]);
			Assert.Contains("Febbre gialla\nDate\n02/05/2024", s[^8]);
			Assert.Contains("[1] Button: Tetano", s[^4]);
			Assert.Contains("You have no vaccinations yet", s[^1]);

			// Picker items 0 to 2 are the medical info types in this order, so "pick 1 0" files
			// Allergia and the edit's "pick 1 1" turns it into Medicinali.
			s = Run("tap 5", "tap 5", "tap 1", "tap 5", "yes", "pick 1 0", "type 2 Penicillina", "tap 5",
				"tap 1", "tap 1", "pick 1 1", "tap 5", "back", "tap 1", "tap 2", "yes");
			Assert.Contains("Picker Choose a type: (none)\n      0) Allergia\n      1) Medicinali\n      2) Gruppo sanguigno", s[^14]);
			Assert.Contains("== ALERT: Missing fields", s[^13]);
			Assert.Contains("[1] Button: Allergia", s[^9]);
			Assert.Contains("Allergia\nDescription\nPenicillina", s[^8]);
			Assert.Contains("[1] Button: Medicinali", s[^4]);
			Assert.Contains("You have no medical information yet", s[^1]);

			s = Run("tap 5", "tap 6", "tap 1", "type 1 Mamma", "tap 4", "yes", "type 2 +39 02 1234567", "tap 4",
				"tap 1", "tap 1", "type 1 Papà", "tap 4", "back", "tap 1", "tap 2", "yes");
			Assert.Contains("== ALERT: Missing fields", s[^12]);
			Assert.Contains("[1] Button: Mamma", s[^9]);
			Assert.Contains("Mamma\nPhone number\n+39 02 1234567", s[^8]);
			Assert.Contains("[1] Button: Papà", s[^4]);
			Assert.Contains("You have no ICE numbers yet", s[^1]);
		}

		[Fact]
		public void NotificationsListTheStoredOnesOpenAndDeleteAndReloadOnEachAppearance()
		{
			// A push while the app is open shows it at once and "back" leaves that screen; the
			// list at s[^3] already holds Avviso, reloaded on reappearing.
			var s = Run(PrivateArea("push Offerta|Sconto del 10%", "back", "tap 7", "push Avviso|Sciopero treni", "back", "tap 1", "tap 1"));
			Assert.Contains("[1] Button: Offerta", s[^5]);
			Assert.DoesNotContain("[2]", s[^5]);
			Assert.Contains("[1] Button: Offerta\n[2] Button: Avviso", s[^3]);
			Assert.Contains("Offerta\nMessage\nSconto del 10%", s[^2]);
			Assert.Contains("[1] Button: Avviso", s[^1]);
			Assert.DoesNotContain("Offerta", s[^1]);
		}
	}
}
