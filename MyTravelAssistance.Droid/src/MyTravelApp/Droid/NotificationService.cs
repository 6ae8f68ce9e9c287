/*
 * Receives push-messaging broadcasts and hands each one to a background intent service, holding a
 * partial wake lock so the device stays awake until the service has run. The receiver only
 * forwards the intent. The service branches on the intent's action: registration results go to the
 * shared notification service as success or failure. Incoming messages go straight into the in-app
 * notification list when the main activity is started and resumed; otherwise they become a system
 * notification that reopens the activity. The static lock object and wake lock are shared between
 * the receiver's call and the service's finally block, which releases the wake lock after each
 * intent is handled.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Media;
using Android.Support.V4.App;
using Java.Lang;
using Android.Net;

using Reply.Forms.Droid.Services;

namespace MyTravelApp.Droid
{
	[Service]
	public class MyIntentService : IntentService
	{
		/// <summary>
		/// Serialises the lazy creation of the shared wake lock and its release at the end of each
		/// handled intent.
		/// </summary>
		static object LOCK = new object();
		static PowerManager.WakeLock sWakeLock;


		/// <summary>
		/// Creates the wake lock once per process and acquires it, then points the same broadcast
		/// intent at the service, so its action and extras arrive unchanged in OnHandleIntent.
		/// </summary>
		public static void RunIntentInService(Context context, Intent intent)
		{
			lock (LOCK)
			{
				if (sWakeLock == null)
				{
					sWakeLock = PowerManager.FromContext(context).NewWakeLock(WakeLockFlags.Partial, "My WakeLock Tag");
				}
			}
			// Each acquire here is matched by one release in OnHandleIntent's finally block, so
			// the device can sleep again once the intent is handled.
			sWakeLock.Acquire();
			intent.SetClass(context, typeof(MyIntentService));
			context.StartService(intent);
		}

		protected override void OnHandleIntent(Intent intent)
		{
			try
			{
				Context context = ApplicationContext;

				string action = intent.Action;

				// An error extra is checked first, then unregistered, then the registration id, so
				// an error wins even when an id is also present. An intent with none of the three
				// extras is ignored. Boot and retry actions match neither branch and only release
				// the wake lock.
				if (action.Equals("com.google.android.c2dm.intent.REGISTRATION"))
				{
					string registrationId = intent.GetStringExtra("registration_id");

					if (intent.GetStringExtra("error") != null)
					{
						Reply.Forms.Droid.Services.NotificationService.FailedToRegisterForRemoteNotifications(intent.GetStringExtra("error"));
					}
					else if (intent.GetStringExtra("unregistered") != null)
					{
						Reply.Forms.Droid.Services.NotificationService.FailedToRegisterForRemoteNotifications(intent.GetStringExtra("unregistered"));
					}
					else if (registrationId != null)
					{
						Reply.Forms.Droid.Services.NotificationService.RegisteredForRemoteNotifications(registrationId);
					}
				}
				else if (action.Equals("com.google.android.c2dm.intent.RECEIVE"))
				{
					Intent notIntent = new Intent(context, typeof(MyTravelAssistance.Droid.MainActivity));

					string title = intent.GetStringExtra("notification_title");
					string text = intent.GetStringExtra("notification_message");

					// These extras let MainActivity.OnResume add the message to the in-app list
					// when the user opens the activity from the notification.
					notIntent.PutExtra("notification", true);
					notIntent.PutExtra("title", title);
					notIntent.PutExtra("message", text);

					NotificationCompat.Builder builder = new NotificationCompat.Builder(this)
						.SetContentTitle(title)
						.SetSmallIcon(MyTravelAssistance.Droid.Resource.Drawable.primoicon)
						.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
						.SetContentText(text);

					// Active is true between OnStart and OnStop, and Foreground between OnResume
					// and OnPause. The message is stored directly only when both are true, meaning
					// the activity is visible.
					if (MyTravelAssistance.Droid.MainActivity.Active && MyTravelAssistance.Droid.MainActivity.Foreground)
					{
						new Reply.Forms.Services.NotificationService().AddNotification(new MyTravelApp.Models.Notification(title, text, System.DateTime.Now));
					}
					else
					{
						NotificationManager notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
						global::Android.App.Notification notification = builder.Build();

						// ClearTop with NewTask brings back an existing MainActivity, which then
						// receives the intent through OnNewIntent. UpdateCurrent replaces the
						// extras on an earlier pending intent that has the same request code 0.
						notIntent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NoHistory | ActivityFlags.NewTask);
						PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, notIntent, PendingIntentFlags.UpdateCurrent);
						notification.SetLatestEventInfo(context, title, text, pendingIntent);

						notification.Flags |= NotificationFlags.AutoCancel;
						// Every message uses id 0, so a new notification replaces the previous one
						// instead of stacking.
						notificationManager.Notify(0, notification);
					}
				}

			}
			finally
			{
				// Runs even if handling throws, so the wake lock taken in RunIntentInService is
				// always released.
				lock (LOCK)
				{
					if (sWakeLock != null) {
						sWakeLock.Release ();
					}
				}
			}
		}
	}

	[BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
	[IntentFilter(new[] { Intent.ActionBootCompleted })]
	[IntentFilter(new[] { "android.intent.action.QUICKBOOT_POWERON" })]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new[] { "com.mytravelassistance" })]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new[] { "com.mytravelassistance" })]
	[IntentFilter(new[] { "com.google.android.gcm.intent.RETRY" }, Categories = new[] { "com.mytravelassistance" })]
	public class MyGCMBroadcastReceiver : BroadcastReceiver
	{
		// Forwards every matched broadcast to the service, so no work is done on the receiver's
		// thread.
		public override void OnReceive(Context context, Intent intent)
		{
			// Explicitly specify that MyIntentService will handle the intent.
			MyIntentService.RunIntentInService(context, intent);

			// Set the result code to Android.App.Result.Ok.
			SetResult(Result.Ok, null, null);
		}
	}
}
