// Stand-in for the Android phone: sets the device up from its options, installs and launches the app
// (MyTravelAssistance.Droid's launcher activity) through stubs/Android, then reads one command a line (see README) and
// prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Android;
using MyTravelApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XLabs.Platform.Services.Geolocation;
using XLabs.Platform.Services.Media;

namespace PhoneHost
{
	public static class Phone
	{
		public static void Print(string line) => Handset.Print(line);

		/// <summary>The app installed on a phone whose files folder is dataFolder.</summary>
		public static void Init(string dataFolder)
		{
			Handset.FilesDir = Path.GetFullPath(dataFolder);
			Directory.CreateDirectory(Handset.FilesDir);
			Handset.Install(Assembly.Load("MyTravelAssistance.Droid"));
		}

		public static int Main(string[] args)
		{
			string Option(string name, string otherwise)
			{
				var i = Array.IndexOf(args, name);
				return i >= 0 && i + 1 < args.Length ? args[i + 1] : otherwise;
			}
			Handset.Imei = Option("--imei", Handset.Imei);
			Handset.Locale = Option("--locale", Handset.Locale);
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo(Handset.Locale);
			var gps = Option("--gps", "45.4642,9.19").Split(',');
			Geolocator.MoveTo(double.Parse(gps[0], CultureInfo.InvariantCulture), double.Parse(gps[1], CultureInfo.InvariantCulture));
			Handset.LineNumber = Option("--phone", Handset.LineNumber);
			Init(Option("--data", "data"));
			var server = Option("--server", "http://127.0.0.1:5080");
			Configuration.Get().ElmeliaAssistanceUrl = server + "/Services.svc";
			Configuration.Get().AreaPersonaleUrl = server + "/AreaPersonaleProxy.svc";
			SynchronizationContext.SetSynchronizationContext(MainThread.Current);
			Run(Console.In);
			return 0;
		}

		public static void Run(TextReader input)
		{
			var alerts = new Queue<object>();
			MessagingCenter.Subscribe<Page, AlertArguments>(alerts, Page.AlertSignalName, (p, a) => alerts.Enqueue(a));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(alerts, Page.ActionSheetSignalName, (p, a) => alerts.Enqueue(a));
			Handset.Launch();
			var screen = new Screen(Application.Current);
			while (true)
			{
				do MainThread.Current.RunUntilIdle(); while (screen.Sync());
				if (alerts.Count > 0)
					Screen.PrintAlert(alerts.Peek());
				else if (MediaPicker.Asked != null)
					Print("== CHOOSE A PHOTO: type the path of a file (anything else: none)");
				else if (!Handset.Foreground)
					Print("== (the phone's home screen: the app is in the background)");
				else
					screen.Print();
				var line = input.ReadLine();
				if (line == null || line.Trim() == "quit")
					return;
				Print("> " + line);
				try
				{
					if (MediaPicker.Asked != null && alerts.Count == 0)
						MediaPicker.Answer(line.Trim());
					else if (alerts.Count > 0)
					{
						if (Screen.Answer(alerts.Peek(), line.Trim()))
							alerts.Dequeue();
					}
					else
						screen.Do(line.Trim());
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException)
				{
					Print("(not understood: " + e.Message + ")");
				}
			}
		}
	}
}
