// Stand-in for the Android phone: the platform services that Reply.Forms looks up through
// DependencyService. What a real phone would show or do (dialling, analytics) is printed.
using System;
using System.IO;
using System.Threading.Tasks;
using Reply.Forms.Models;
using Reply.Forms.Services;
using SQLite.Net.Interop;
using Xamarin.Forms;

namespace PhoneHost
{
	class OSService : IOSService
	{
		public OS GetOS() => new OS { Type = OS.Types.Android };
		public string GetDocumentsPath(string fileName) => Path.Combine(Phone.DataFolder, fileName);
		public void SetNavigationBarBackgroundColor(Color c) { }
		public void SetNavigationBarForegroundColor(Color c) { }
		public string GetImei() => Phone.Imei;
		public string GetPhoneNumber() => Phone.PhoneNumber;
		public void Exit() => Phone.Exit();
	}

	class SQLiteService : ISQLiteService
	{
		public ISQLitePlatform GetPlatform() => new SQLitePlatform();
	}

	class LocaleService : ILocaleService
	{
		public string GetCurrent() => "en-GB";
	}

	class LoggingService : ILoggingService
	{
		public void Log(string tag, string message) => Console.Error.WriteLine(tag + ": " + message);
	}

	class NotificationService : INotificationService
	{
		Action<Notification> received;
		public Task<NotificationsRegistrationResult> Register(string apiID) =>
			Task.FromResult(new NotificationsRegistrationResult { Token = apiID + ":" + Phone.Imei, ExpirationDate = DateTime.Now.AddYears(1) });
		public void Init(Action<Notification> notificationReceivedCallback) => received = notificationReceivedCallback;
		public void Start() { }
		public void AddNotification(Notification notification) => received?.Invoke(notification);
		public void Flush() { }
	}

	class GoogleAnalyticsService : IGoogleAnalyticsService
	{
		public void Track_App_Page(string pageNameToTrack) => Phone.Print("(analytics page: " + pageNameToTrack + ")");
		public void Track_App_Event(string gaEventCategory, string eventToTrack, string appEvent) => Phone.Print("(analytics event: " + gaEventCategory + " / " + eventToTrack + " / " + appEvent + ")");
		public void Track_App_Exception(string exceptionMessageToTrack, bool isFatalException) => Phone.Print("(analytics exception: " + exceptionMessageToTrack + ")");
	}

	class DialerService : IDialerService
	{
		public void Dial(string number) => Phone.Print("(dialling " + number + ")");
	}
}
