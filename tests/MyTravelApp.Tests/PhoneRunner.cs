using System.Diagnostics;
using System.IO;
using System.Linq;

namespace MyTravelApp.Tests
{
	/// <summary>
	/// Types commands into the phone stand-in (stubs/PhoneHost, a process of its own so that each run has its
	/// own app and data folder) against the stand-in server, and returns what the screen printed.
	/// </summary>
	public static class PhoneRunner
	{
		/// <summary>From a fresh phone: terms accepted, the profile registered; the new-policy page is shown.</summary>
		public static readonly string[] Registered = { "tap 1", "type 1 Mario", "type 2 Rossi", "type 3 mario@example.com", "tap 8" };

		/// <summary>Then the policy 1000123 added: its page is shown.</summary>
		public static readonly string[] WithPolicy = Registered.Concat(new[] { "type 1 1000123", "type 2 Mario", "type 3 Rossi", "tap 4" }).ToArray();

		public static string Run(InsurerServicesFixture server, string data, params string[] commands) => Run(server.Url, data, commands);

		/// <summary>The same against the server at url (one where nothing listens stands for a stopped server).</summary>
		public static string Run(string url, string data, params string[] commands) => Run(url, data, new string[0], commands);

		/// <summary>The same with more of the phone's options, such as --locale en-US.</summary>
		public static string Run(string url, string data, string[] options, params string[] commands)
		{
			// tests/MyTravelApp.Tests/bin/CONFIG/TFM -> stubs/PhoneHost/bin/CONFIG/TFM
			var bin = new DirectoryInfo(System.AppContext.BaseDirectory);
			var dll = Path.Combine(bin.Parent.Parent.Parent.Parent.Parent.FullName, "stubs", "PhoneHost", "bin", bin.Parent.Name, bin.Name, "PhoneHost.dll");
			var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			foreach (var a in new[] { dll, "--data", data, "--server", url }.Concat(options))
				start.ArgumentList.Add(a);
			using var phone = Process.Start(start);
			phone.ErrorDataReceived += (s, e) => { };
			phone.BeginErrorReadLine();
			foreach (var command in commands)
				phone.StandardInput.WriteLine(command);
			phone.StandardInput.Close();
			var output = phone.StandardOutput.ReadToEnd();
			phone.WaitForExit();
			return output;
		}

		/// <summary>Runs on a fresh phone; item 0 is the first screen, item k the line of command k and what it showed.</summary>
		public static string[] Screens(InsurerServicesFixture server, params string[] commands) =>
			Run(server, NewDataFolder(), commands).Split("\n> ");

		public static string NewDataFolder() => Directory.CreateTempSubdirectory("mytravel-phone-").FullName;
	}
}
