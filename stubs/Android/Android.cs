// Stand-in for Android's API (Mono.Android and the support library): only the members that MyTravelAssistance.Droid and
// Reply.Forms.Droid call. What the device does with them (start an activity or a service, deliver a
// broadcast, the tray, the phone's identity) is the Handset's.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public class Object
	{
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path) { AbsolutePath = path; }
		public string AbsolutePath { get; }
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		/// <summary>The phone's language, written as Android writes it (it_IT).</summary>
		public static Locale Default => new Locale();
		public override string ToString() => Android.Handset.Locale.Replace('-', '_');
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri(string text) { this.text = text; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public override string ToString() => text;
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public enum WakeLockFlags
	{
		Partial = 1
	}

	/// <summary>The device never sleeps, so a wake lock does nothing.</summary>
	public class PowerManager : Java.Lang.Object
	{
		public static PowerManager FromContext(Android.Content.Context context) => new PowerManager();
		public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

		public class WakeLock : Java.Lang.Object
		{
			public void Acquire() { }
			public void Release() { }
		}
	}

	public static class Process
	{
		public static int MyPid() => Environment.ProcessId;
		/// <summary>
		/// Ends the whole program whatever pid is given.
		/// </summary>
		public static void KillProcess(int pid) => Handset.End();
	}
}

namespace Android.Runtime
{
	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception e) { Exception = e; }
		public bool Handled { get; set; }
		public Exception Exception { get; }
	}

	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		/// <summary>An exception on the main thread goes to the app's handlers first; true if one handled it.</summary>
		internal static bool Raise(Exception e)
		{
			var args = new RaiseThrowableEventArgs(e);
			UnhandledExceptionRaiser?.Invoke(null, args);
			return args.Handled;
		}
	}
}

namespace Android.Views
{
	public interface IMenu
	{
	}
}

namespace Android.Util
{
	public static class Log
	{
		public static int Debug(string tag, string msg)
		{
			// Writes to standard error and returns 0, where Android's Log.d returns the number of
			// bytes written.
			Console.Error.WriteLine("D/" + tag + ": " + msg);
			return 0;
		}
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		public string DeviceId => Handset.Imei;
		public string Line1Number => Handset.LineNumber;
	}
}

namespace Android.Media
{
	public enum RingtoneType
	{
		Notification = 2
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024
	}
}

namespace Android.Content
{
	using Android.App;

	public abstract class Context : Java.Lang.Object
	{
		public const string NotificationService = "notification";
		public const string TelephonyService = "phone";

		public Context ApplicationContext => Application.Context;
		public string PackageName => Handset.Package;
		public Java.IO.File FilesDir => new Java.IO.File(Handset.FilesDir);
		public void StartActivity(Intent intent) => Handset.StartActivity(intent);
		public void StartService(Intent service) => Handset.StartService(service);

		/// <summary>
		/// Only the notification and telephony names give a service, a new one on each call. Any
		/// other name gives null, unlike Android.
		/// </summary>
		public object GetSystemService(string name) =>
			name == NotificationService ? new NotificationManager() : name == TelephonyService ? new Android.Telephony.TelephonyManager() : (object)null;
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x4000000,
		NewTask = 0x10000000,
		NoHistory = 0x40000000
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string ActionCall = "android.intent.action.CALL";
		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent(Context packageContext, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; }
		/// <summary>The class of the activity, service or receiver the intent names.</summary>
		public Type Component { get; private set; }
		public ICollection<string> Categories { get; } = new List<string>();

		public Intent AddCategory(string category) { Categories.Add(category); return this; }
		public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }
		/// <summary>
		/// The flags are dropped, unlike Android, so ClearTop, NewTask and NoHistory have no effect
		/// here.
		/// </summary>
		public Intent SetFlags(ActivityFlags flags) => this;
		public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }
		public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
		public bool GetBooleanExtra(string name, bool defaultValue) => extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
		/// <summary>
		/// Does nothing here, whereas Android passes the result back to the sender of an ordered
		/// broadcast.
		/// </summary>
		public void SetResult(Android.App.Result code, string data, Android.OS.Bundle extras) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute
	{
		public string Permission { get; set; }
	}
}

namespace Android.App
{
	using Android.Content;
	using Android.OS;

	/// <summary>The app's context, as a service or receiver gets it.</summary>
	public class Application : Context
	{
		public static Context Context { get; } = new Application();
	}

	public class Activity : Context
	{
		public Intent Intent { get; set; }

		protected internal virtual void OnCreate(Bundle savedInstanceState) { }
		protected internal virtual void OnStart() { }
		protected internal virtual void OnResume() { }
		protected internal virtual void OnPause() { }
		protected internal virtual void OnStop() { }
		protected internal virtual void OnNewIntent(Intent intent) { }
		public virtual void OnBackPressed() => Finish();
		public virtual bool OnPrepareOptionsMenu(Android.Views.IMenu menu) => true;
		/// <summary>
		/// Ends the whole program, where Android finishes only this activity.
		/// </summary>
		public void Finish() => Handset.End();
	}

	public abstract class Service : Context
	{
	}

	/// <summary>Handles the intents sent to it one at a time, away from the main thread.</summary>
	public abstract class IntentService : Service
	{
		protected internal abstract void OnHandleIntent(Intent intent);
	}

	public enum Result
	{
		Ok = -1
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Theme { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ServiceAttribute : Attribute
	{
	}

	/// <summary>What the manifest says a receiver listens to: an intent matches when its action is one of these and each of its categories is listed.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
	}

	[Flags]
	public enum NotificationFlags
	{
		AutoCancel = 16
	}

	public class Notification : Java.Lang.Object
	{
		public NotificationFlags Flags { get; set; }
		public string Title { get; private set; }
		public string Text { get; private set; }
		public PendingIntent ContentIntent { get; private set; }

		public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
		{
			Title = contentTitle;
			Text = contentText;
			ContentIntent = contentIntent;
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public void Notify(int id, Notification notification) => Handset.Notify(id, notification);
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 134217728
	}

	/// <summary>An intent that starts its activity when the tray notification holding it is tapped.</summary>
	public class PendingIntent : Java.Lang.Object
	{
		readonly Intent intent;
		PendingIntent(Intent intent) { this.intent = intent; }
		/// <summary>
		/// The request code and flags are ignored, so UpdateCurrent makes no difference here.
		/// </summary>
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
		public void Send() => Handset.StartActivity(intent);
	}
}

namespace Android.Support.V4.App
{
	public static class NotificationCompat
	{
		public class Builder : Java.Lang.Object
		{
			readonly Android.App.Notification notification = new Android.App.Notification();
			string title, text;

			public Builder(Android.Content.Context context) { }
			public Builder SetContentTitle(string title) { this.title = title; return this; }
			public Builder SetContentText(string text) { this.text = text; return this; }
			public Builder SetSmallIcon(int icon) => this;
			public Builder SetSound(Android.Net.Uri sound) => this;

			/// <summary>
			/// Keeps only the title and text. The icon and sound given to the builder are dropped,
			/// unlike Android's builder.
			/// </summary>
			public Android.App.Notification Build()
			{
				notification.SetLatestEventInfo(null, title, text, null);
				return notification;
			}
		}
	}
}
