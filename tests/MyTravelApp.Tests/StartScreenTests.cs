using System.IO;
using System.Linq;
using Xunit;

namespace MyTravelApp.Tests
{
	/// <summary>The first screens, typed into the phone stand-in as a person would.</summary>
	[Collection("InsurerServices")]
	public class StartScreenTests
	{
		readonly InsurerServicesFixture server;

		public StartScreenTests(InsurerServicesFixture server) => this.server = server;

		/// <summary>Runs the commands on a fresh phone; the result's [k] is what the screen showed after command k.</summary>
		string[] Run(params string[] commands)
		{
			var screens = PhoneRunner.Screens(server, commands);
			// One screen per command plus the first; a mismatch would shift every index the test
			// reads.
			Assert.Equal(commands.Length + 1, screens.Length);
			// The text up to the first newline is the echoed command: "tap 2\n== ALERT..." becomes
			// "== ALERT...".
			return screens.Skip(1).Select(s => s.Substring(s.IndexOf('\n') + 1)).ToArray();
		}

		[Fact]
		public void RejectingTheTermsAsksThenLeavesTheApp()
		{
			// "no" returns to the terms, and rejecting again with "yes" ends the app at
			// screens[3].
			var screens = Run("tap 2", "no", "tap 2", "yes");
			Assert.StartsWith("== ALERT: Reject terms", screens[0]);
			Assert.StartsWith("== PrivacyConditionView", screens[1]);
			Assert.StartsWith("(the app has ended)", screens[3]);
		}

		[Fact]
		public void FirstStartRegistersTheProfileAndThePolicy()
		{
			// The empty save at [1] raises Missing fields, and the last of Registered's four other
			// commands lands on the policy form at [6]. Policy 999 fails at [10], and after
			// 1000123 is typed over it, [13] shows the policy.
			var screens = Run(new[] { "tap 1", "tap 8", "yes" }.Concat(PhoneRunner.Registered.Skip(1))
				.Concat(new[] { "type 1 999", "type 2 Mario", "type 3 Rossi", "tap 4", "yes", "type 1 1000123", "tap 4", "tap 1", "back", "back" }).ToArray());
			Assert.StartsWith("== NewUserView", screens[0]);
			Assert.StartsWith("== ALERT: Missing fields", screens[1]);
			Assert.Contains("== NewPolicyView", screens[6]);
			Assert.StartsWith("== ALERT: Error\nThe policy was not found.", screens[10]);
			Assert.Contains("== ShowPolicyView", screens[13]);
			Assert.Contains("Rossi Anna", screens[13]);
			Assert.Contains("Bagaglio", screens[14]);
			// Back on the home page the assistance tile is enabled; back there leaves the app.
			Assert.Contains("[4] Button: Request assistance\n", screens[15]);
			Assert.StartsWith("(the app has ended)", screens[16]);
			// With the server stopped (nothing listens on port 9) the alert tells it in words.
			Assert.Contains("== ALERT: Error\nThe service could not be reached. Please try again later.",
				PhoneRunner.Run("http://127.0.0.1:9", PhoneRunner.NewDataFolder(), PhoneRunner.Registered));
		}

		[Fact]
		public void DeletingThePolicyAsksThenDisablesAssistance()
		{
			var screens = Run(PhoneRunner.WithPolicy.Concat(new[] { "tap 2", "yes" }).ToArray());
			Assert.StartsWith("== ALERT: Confirm\nDelete policy 1000123?", screens[^2]);
			Assert.StartsWith("== MainPageAssistanceView", screens[^1]);
			Assert.Contains("[4] Button: Request assistance (disabled)", screens[^1]);
		}

		[Fact]
		public void HomeOpensDisclaimerShopPolicyFormAndPushedNotifications()
		{
			var screens = Run(PhoneRunner.WithPolicy.Concat(new[] {
				"back", "tap 10", "tap 1", "tap 2", "yes", "tap 8", "no", "tap 9", "back", "push Storm warning|Flights may be late" }).ToArray());
			// WithPolicy has 9 commands, so screens[i] is the "back", i + 1 the disclaimer and i +
			// 9 the push, shown at once while the app is in front.
			var i = PhoneRunner.WithPolicy.Length;
			Assert.StartsWith("== DisclaimerView", screens[i + 1]);
			Assert.StartsWith("(opened http://www.insurer.example/)", screens[i + 4]);
			Assert.StartsWith("== ALERT: Confirm", screens[i + 5]);
			Assert.StartsWith("== NewPolicyView", screens[i + 7]);
			Assert.StartsWith("== ShowNotificationView", screens[i + 9]);
			Assert.Contains("Flights may be late", screens[i + 9]);
		}

		[Fact]
		public void APushInTheBackgroundGoesToTheTrayAndOpensOnTheNotificationPage()
		{
			// "home" puts the app behind, so the push waits in the tray until "open" brings it up.
			var screens = Run(PhoneRunner.Registered.Concat(new[] { "back", "home", "push Strike|Trains stop at 9", "open", "back", "home", "open" }).ToArray());
			Assert.StartsWith("== (the phone's home screen", screens[^6]);
			Assert.StartsWith("(in the tray: Strike / Trains stop at 9)", screens[^5]);
			Assert.StartsWith("== ShowNotificationView", screens[^4]);
			Assert.Contains("Trains stop at 9", screens[^4]);
			// Opened again from its icon, the app doesn't take the notification a second time.
			Assert.StartsWith("== MainPageAssistanceView", screens[^1]);
		}

		[Fact]
		public void RegistrationSendsThePushRegistrationWithTheProfile()
		{
			var data = PhoneRunner.NewDataFolder();
			PhoneRunner.Run(server, data, PhoneRunner.Registered);
			// The phone keeps its data in an SQLite file in the data folder; the test reads the
			// stored push token from the User table.
			using var db = new SQLite.SQLiteConnection(Path.Combine(data, "data.sqlite3"));
			Assert.StartsWith("APA91", db.ExecuteScalar<string>("select Token from User"));
		}
	}
}
