// Stand-in for the Android phone: does on this machine what 006's MainActivity.OnCreate does, then
// reads one command a line (see README) and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using MyTravelApp.Models;
using Reply.Forms.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
	public static class Phone
	{
		public static string DataFolder = "data";
		public static string Imei = "356938035643809";
		public static string PhoneNumber = "+390200000000";
		public static string Locale = "it-IT";
		static TextWriter output = Console.Out;

		public static void Print(string line) => output.WriteLine(line);

		public static void Exit()
		{
			Print("(the app has ended)");
			output.Flush();
			Environment.Exit(0);
		}

		/// <summary>Forms init and the platform services; the app's data go in dataFolder.</summary>
		public static void Init(string dataFolder)
		{
			DataFolder = Path.GetFullPath(dataFolder);
			Directory.CreateDirectory(DataFolder);
			Device.PlatformServices = new PlatformServices();
			Device.Info = new PhoneInfo();
			DependencyService.Register<ISystemResourcesProvider, SystemResources>();
			DependencyService.Register<IOSService, OSService>();
			DependencyService.Register<ISQLiteService, SQLiteService>();
			DependencyService.Register<ILocaleService, LocaleService>();
			DependencyService.Register<ILoggingService, LoggingService>();
			DependencyService.Register<INotificationService, NotificationService>();
			DependencyService.Register<IGoogleAnalyticsService, GoogleAnalyticsService>();
			DependencyService.Register<IDialerService, DialerService>();
			DependencyService.Register<XLabs.Platform.Services.Geolocation.IGeolocator, Geolocator>();
			DependencyService.Register<XLabs.Platform.Services.Media.IMediaPicker, MediaPicker>();
			Xamarin.Forms.Maps.Geocoder.AddressesForPosition = Geolocator.Addresses;
		}

		public static int Main(string[] args)
		{
			string Option(string name, string otherwise)
			{
				var i = Array.IndexOf(args, name);
				return i >= 0 && i + 1 < args.Length ? args[i + 1] : otherwise;
			}
			Imei = Option("--imei", Imei);
			Locale = Option("--locale", Locale);
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo(Locale);
			var gps = Option("--gps", "45.4642,9.19").Split(',');
			Geolocator.MoveTo(double.Parse(gps[0], CultureInfo.InvariantCulture), double.Parse(gps[1], CultureInfo.InvariantCulture));
			PhoneNumber = Option("--phone", PhoneNumber);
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
			var app = new MyTravelApp.MVVM.App();
			var screen = new Screen(app);
			while (true)
			{
				do MainThread.Current.RunUntilIdle(); while (screen.Sync());
				if (alerts.Count > 0)
					Screen.PrintAlert(alerts.Peek());
				else if (MediaPicker.Asked != null)
					Print("== CHOOSE A PHOTO: type the path of a file (anything else: none)");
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
