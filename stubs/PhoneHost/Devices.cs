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
		public string GetCurrent() => Phone.Locale;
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

namespace PhoneHost
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using XLabs.Platform.Services.Geolocation;
	using XLabs.Platform.Services.Media;

	/// <summary>The phone's GPS: the position comes from a setting and from the `gps` command.</summary>
	class Geolocator : IGeolocator
	{
		public static Position Current = new Position { Latitude = 45.4642, Longitude = 9.19 };
		static event EventHandler<PositionEventArgs> Moved;
		public double DesiredAccuracy { get; set; }
		public bool IsGeolocationAvailable => true;
		public bool IsGeolocationEnabled => true;
		public bool IsListening { get; private set; }
		public bool SupportsHeading => false;
		public event EventHandler<PositionEventArgs> PositionChanged;
		public event EventHandler<PositionErrorEventArgs> PositionError { add { } remove { } }

		public static void MoveTo(double latitude, double longitude)
		{
			Current = new Position { Latitude = latitude, Longitude = longitude };
			Moved?.Invoke(null, new PositionEventArgs(Current));
		}

		void OnMoved(object sender, PositionEventArgs e) => PositionChanged?.Invoke(this, e);

		public Task<Position> GetPositionAsync(int timeout) => Task.FromResult(Current);
		public Task<Position> GetPositionAsync(int timeout, bool includeHeading) => GetPositionAsync(timeout);
		public Task<Position> GetPositionAsync(CancellationToken cancelToken) => GetPositionAsync(0);
		public Task<Position> GetPositionAsync(CancellationToken cancelToken, bool includeHeading) => GetPositionAsync(0);
		public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken) => GetPositionAsync(0);
		public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading) => GetPositionAsync(0);

		public void StartListening(uint minTime, double minDistance) => StartListening(minTime, minDistance, false);
		public void StartListening(uint minTime, double minDistance, bool includeHeading)
		{
			if (IsListening)
				return;
			IsListening = true;
			Moved += OnMoved;
			// The first fix comes as soon as the phone listens.
			MainThread.Current.Post(() => PositionChanged?.Invoke(this, new PositionEventArgs(Current)));
		}

		public void StopListening()
		{
			IsListening = false;
			Moved -= OnMoved;
		}

		/// <summary>Reverse geocoding as Android words it: the point as the street line, then the nearest town of a small gazetteer with its code, then the country.</summary>
		public static Task<IEnumerable<string>> Addresses(Xamarin.Forms.Maps.Position p)
		{
			var towns = new[] {
				("Milano 20121", "Italia", 45.4642, 9.19), ("Roma 00184", "Italia", 41.8933, 12.4829), ("Napoli 80133", "Italia", 40.8518, 14.2681),
				("Torino 10121", "Italia", 45.0703, 7.6869), ("Firenze 50122", "Italia", 43.7696, 11.2558), ("Paris 75001", "France", 48.8566, 2.3522) };
			var town = towns.OrderBy(t => Math.Pow(t.Item3 - p.Latitude, 2) + Math.Pow(t.Item4 - p.Longitude, 2)).First();
			return Task.FromResult<IEnumerable<string>>(new[] { FormattableString.Invariant($"{p.Latitude:F5} N {p.Longitude:F5} E\n{town.Item1}\n{town.Item2}") });
		}
	}

	/// <summary>The phone's gallery: the person names a file when the app asks for a photo.</summary>
	class MediaPicker : IMediaPicker
	{
		public static TaskCompletionSource<MediaFile> Asked;
		public bool IsCameraAvailable => false;
		public bool IsPhotosSupported => true;
		public bool IsVideosSupported => false;
		public EventHandler<MediaPickerErrorArgs> OnError { get; set; }
		public EventHandler<MediaPickerArgs> OnMediaSelected { get; set; }

		public Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options)
		{
			Asked = new TaskCompletionSource<MediaFile>();
			return Asked.Task;
		}

		public Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options) => SelectPhotoAsync(options);
		public Task<MediaFile> SelectVideoAsync(VideoMediaStorageOptions options) => Task.FromResult<MediaFile>(null);
		public Task<MediaFile> TakeVideoAsync(VideoMediaStorageOptions options) => Task.FromResult<MediaFile>(null);

		/// <summary>Answers the question with a file's path, or anything else for none.</summary>
		public static void Answer(string path)
		{
			var asked = Asked;
			Asked = null;
			asked.SetResult(File.Exists(path) ? new MediaFile(path, () => File.OpenRead(path)) : null);
		}
	}
}
