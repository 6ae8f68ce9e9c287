// Stand-in for the Android device itself: who the phone is, the installed app, starting its activity
// and services, delivering broadcasts as its manifest's filters say, the tray, and the push service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Android
{
	public static class Handset
	{
		public static string FilesDir = "data";
		public static string Imei = "356938035643809";
		public static string LineNumber = "+390200000000";
		public static string Locale = "it-IT";
		/// <summary>The package the app is installed under; its receivers listen to it as a category.</summary>
		public static string Package = "com.mytravelassistance";
		static Assembly app;
		static Activity running;
		static bool started;
		static readonly Dictionary<Type, IntentService> services = new Dictionary<Type, IntentService>();
		static readonly List<(int Id, Notification Notification)> tray = new List<(int, Notification)>();

		/// <summary>True while the app's activity is in front.</summary>
		public static bool Foreground { get; private set; }

		public static void Print(string line) => Console.Out.WriteLine(line);

		public static void End()
		{
			Print("(the app has ended)");
			Console.Out.Flush();
			Environment.Exit(0);
		}

		/// <summary>Installs the app: its assembly and all it references are loaded, as a phone loads the package.</summary>
		public static void Install(Assembly package)
		{
			app = package;
			var seen = new HashSet<string>();
			void Load(Assembly a)
			{
				foreach (var name in a.GetReferencedAssemblies())
					if (seen.Add(name.FullName))
						try { Load(Assembly.Load(name)); } catch (IOException) { }
			}
			Load(package);
		}

		/// <summary>Taps the app's icon: its launcher activity is started, or brought back to front.</summary>
		public static void Launch()
		{
			if (running != null)
				Show();
			else
				StartActivity(new Intent(Application.Context, app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
		}

		public static void StartActivity(Intent intent)
		{
			if (intent.Action == Intent.ActionCall)
			{
				Print("(dialling " + intent.Data.ToString().Substring("tel:".Length) + ")");
				return;
			}
			if (running != null && running.GetType() == intent.Component)
				running.OnNewIntent(intent);
			else
			{
				running = (Activity)Activator.CreateInstance(intent.Component);
				running.Intent = intent;
				running.OnCreate(null);
			}
			Show();
		}

		static void Show()
		{
			if (!started)
				running.OnStart();
			started = true;
			if (!Foreground)
				running.OnResume();
			Foreground = true;
		}

		/// <summary>The Home key: the app goes to the background.</summary>
		public static void Home()
		{
			if (Foreground)
				running.OnPause();
			Foreground = false;
			if (started)
				running.OnStop();
			started = false;
		}

		public static void Back() => running.OnBackPressed();

		/// <summary>Taps the newest notification in the tray, or the app's icon when the tray is empty.</summary>
		public static void Open()
		{
			if (tray.Count == 0)
			{
				Launch();
				return;
			}
			var notification = tray[tray.Count - 1].Notification;
			if (notification.Flags.HasFlag(NotificationFlags.AutoCancel))
				tray.RemoveAt(tray.Count - 1);
			notification.ContentIntent.Send();
		}

		public static void Notify(int id, Notification notification)
		{
			lock (tray)
			{
				tray.RemoveAll(n => n.Id == id);
				tray.Add((id, notification));
			}
			Print("(in the tray: " + notification.Title + " / " + notification.Text + ")");
		}

		/// <summary>An intent service handles what it is sent one intent at a time, on a thread of its own.</summary>
		public static void StartService(Intent intent)
		{
			if (intent.Action == "com.google.android.c2dm.intent.REGISTER")
			{
				Register(intent.GetStringExtra("sender"), intent.GetStringExtra("app"));
				return;
			}
			IntentService service;
			lock (services)
				if (!services.TryGetValue(intent.Component, out service))
					services[intent.Component] = service = (IntentService)Activator.CreateInstance(intent.Component);
			Task.Run(() => { lock (service) service.OnHandleIntent(intent); });
		}

		/// <summary>Hands the intent to each of the app's receivers whose filter matches it, on the main thread.</summary>
		public static void SendBroadcast(Intent intent) => MainThread.Current.Post(() =>
		{
			foreach (var type in app.GetTypes().Where(t => t.IsSubclassOf(typeof(BroadcastReceiver))))
				if (type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action) && intent.Categories.All(c => f.Categories?.Contains(c) == true)))
					((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application.Context, intent);
		});

		/// <summary>The push service registers this phone for a sender: the id it answers with stands for the sender, the app and the phone.</summary>
		static void Register(string sender, string package)
		{
			var hash = System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(sender + "|" + package + "|" + Imei));
			SendBroadcast(new Intent("com.google.android.c2dm.intent.REGISTRATION").AddCategory(package).PutExtra("registration_id", "APA91" + Convert.ToBase64String(hash).TrimEnd('=').Replace('+', '-').Replace('/', '_')));
		}

		/// <summary>The push service delivers a message to the app.</summary>
		public static void Push(string title, string message) =>
			SendBroadcast(new Intent("com.google.android.c2dm.intent.RECEIVE").AddCategory(Package).PutExtra("notification_title", title).PutExtra("notification_message", message));
	}
}
