/*
 * Hosts the Forms app in a single portrait activity and records its lifecycle in two static flags,
 * which the notification service reads to choose between in-app and system notifications. OnCreate
 * initialises Forms and maps, applies a configuration-driven certificate callback, loads the app,
 * registers geolocation and media services and starts analytics. OnResume consumes the
 * notification extras left by a tapped system notification. OnNewIntent swaps in the newer intent
 * so that OnResume sees it. Back presses pop the Forms navigation stack, and the activity closes
 * when there is nothing left to pop.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

using XLabs.Forms;

using Xamarin.Forms;
using Xamarin.Forms.Maps;

using Xamarin.Forms.Platform.Android;

using XLabs.Platform.Services.Geolocation;
using XLabs.Platform.Services.Media;

using XLabs.Ioc;

using Reply.Forms.Models;
using Reply.Forms.Services;

using Reply.Forms.Droid.Services;


using SQLite.Net.Platform.XamarinAndroid;
using SQLite.Net;

namespace MyTravelAssistance.Droid
{
    [Activity(Theme = "@style/Theme.MyTravel", Label = "MyTravelAssistance", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
	public class MainActivity : XFormsApplicationDroid
	{
		Xamarin.Forms.Application app;
		public static bool Active;
		public static bool Foreground;

		/// <summary>
		/// Leaves Handled false so the runtime still treats the exception as unhandled; this
		/// handler only logs it.
		/// </summary>
		void HandleAndroidException(object sender, Android.Runtime.RaiseThrowableEventArgs e) {
			e.Handled = false;
			System.Console.Write ("UNHANDLED EXCEPTION " + e.Exception);
		}

		static void HandleExceptions(object sender, System.UnhandledExceptionEventArgs e) {
			System.Console.WriteLine ("TEST");
		}

		protected override void OnStart() {
			base.OnStart();
			Active = true;
		}

		protected override void OnStop() {
			base.OnStop();
			Active = false;
		}


		protected override void OnResume() {
			base.OnResume ();
			Foreground = true;

			// The extra is reset to false after the message is stored, so a later resume with the
			// same intent does not add the notification twice.
			if (Intent.GetBooleanExtra("notification", false))
			{
				new Reply.Forms.Services.NotificationService().AddNotification(new MyTravelApp.Models.Notification(Intent.GetStringExtra ("title"), Intent.GetStringExtra ("message"), System.DateTime.Now));
				Intent.PutExtra("notification", false);
			}
		}

		protected override void OnNewIntent(Android.Content.Intent intent) {
			base.OnNewIntent (intent);
			// Without this assignment, OnResume would keep reading the intent the activity was
			// created with and would miss extras from a notification tapped while the activity was
			// running.
			Intent = intent;
		}

		protected override void OnPause() {
			base.OnPause ();
			Foreground = false;
		}

		protected override void OnCreate(Bundle bundle)
		{
            base.OnCreate(bundle);

            Forms.Init(this, bundle);

            /*
             * Maps initialiation
             * */
            Xamarin.FormsMaps.Init(this, bundle);

            if (MyTravelApp.Models.Configuration.Get().SkipCertificateValidation)
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                     errors == System.Net.Security.SslPolicyErrors.None
                     || (sender is System.Net.HttpWebRequest request && (request.RequestUri.Host == new Uri(MyTravelApp.Models.Configuration.Get().ElmeliaAssistanceUrl).Host || request.RequestUri.Host == new Uri(MyTravelApp.Models.Configuration.Get().AreaPersonaleUrl).Host));
            }

            // OnBackPressed reads app.MainPage, so this field must be set before any back press is
            // handled.
            app = new MyTravelApp.MVVM.App();
            LoadApplication(app);

            AppDomain.CurrentDomain.UnhandledException += HandleExceptions;

            DependencyService.Register<IGeolocator, Geolocator>();
            DependencyService.Register<IMediaPicker, MediaPicker>();

            Reply.Forms.Droid.Services.GoogleAnalyticsService.GetGASInstance(MyTravelApp.Models.Configuration.Get().TrackingIDGoogleAnalytics, MyTravelApp.Models.Configuration.Get().AppName, MyTravelApp.Models.Configuration.Get().Version).Initialize_NativeGAS(this);
            AndroidEnvironment.UnhandledExceptionRaiser += HandleAndroidException;
		}

		/// <summary>
		/// A stack count above 1 means a page can be popped, and the activity finishes if PopAsync
		/// returns null. With one page it finishes at once. A non-null MainPage whose Navigation is
		/// null makes the press do nothing.
		/// </summary>
		public override async void OnBackPressed() {

			if(app.MainPage != null)
			{
				if (app.MainPage.Navigation != null && app.MainPage.Navigation.NavigationStack.Count > 1) {
					if(await app.MainPage.Navigation.PopAsync() == null)
						this.Finish ();
				} else if(app.MainPage.Navigation != null) {
					this.Finish ();
				}
			}
			else 
			{
				this.Finish ();
			}
		}

		/// <summary>
		/// Pure pass-through to the base behaviour.
		/// </summary>
		public override bool OnPrepareOptionsMenu(IMenu menu) {
			return base.OnPrepareOptionsMenu(menu);
		}
	}
}
