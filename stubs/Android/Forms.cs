// Stand-in for Xamarin.Forms' Android platform (Forms.Init, FormsApplicationActivity), XLabs.Forms'
// XFormsApplicationDroid and Xamarin.Forms.Maps' Android init with the device's geocoder; and the
// phone's main thread with its queue, knowing when the app is idle.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Android
{
	/// <summary>The phone's main thread: everything the app posts to it runs in the command loop.</summary>
	public class MainThread : SynchronizationContext
	{
		public static readonly MainThread Current = new MainThread();
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		int httpInFlight;
		public Thread Thread = Thread.CurrentThread;

		MainThread()
		{
			// WCF calls go through HttpClient: count the requests still on their way.
			DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(l =>
			{
				if (l.Name == "HttpHandlerDiagnosticListener")
					l.Subscribe(new Observer<System.Collections.Generic.KeyValuePair<string, object>>(e =>
					{
						if (e.Key == "System.Net.Http.Request") Interlocked.Increment(ref httpInFlight);
						else if (e.Key == "System.Net.Http.Response") Interlocked.Decrement(ref httpInFlight);
					}));
			}));
		}

		public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));
		public override void Send(SendOrPostCallback d, object state) => d(state);
		public void Post(Action a) => queue.Add(a);

		/// <summary>Runs the posted work until nothing has come for a while, nothing is on its way and no other thread works.</summary>
		public void RunUntilIdle()
		{
			var quiet = Stopwatch.StartNew();
			var cpu = Process.GetCurrentProcess().TotalProcessorTime;
			while (true)
			{
				if (queue.TryTake(out var action, 20))
				{
					try { action(); } catch (Exception e) when (Android.Runtime.AndroidEnvironment.Raise(e)) { }
					quiet.Restart();
					cpu = Process.GetCurrentProcess().TotalProcessorTime;
				}
				else if (httpInFlight > 0 || ThreadPool.PendingWorkItemCount > 0 || Working())
					quiet.Restart();
				else if (quiet.ElapsedMilliseconds > 150)
				{
					// A thread still at work (the first service call sets up its channel before it sends) keeps the phone busy.
					var used = Process.GetCurrentProcess().TotalProcessorTime;
					if ((used - cpu).TotalMilliseconds < 20)
						return;
					cpu = used;
					quiet.Restart();
				}
			}
		}

		/// <summary>True while a thread of the pool runs work (a service client being built, a query).</summary>
		static bool Working()
		{
			ThreadPool.GetAvailableThreads(out var available, out _);
			ThreadPool.GetMaxThreads(out var max, out _);
			return available < max;
		}

		class Observer<T> : IObserver<T>
		{
			readonly Action<T> next;
			public Observer(Action<T> next) { this.next = next; }
			public void OnNext(T value) => next(value);
			public void OnCompleted() { }
			public void OnError(Exception error) { }
		}
	}
}

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
		{
			Device.PlatformServices = new Platform.Android.PlatformServices();
			Device.Info = new Platform.Android.PhoneInfo();
			DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResources>();
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	using MainThread = global::Android.MainThread;

	public class FormsApplicationActivity : global::Android.App.Activity
	{
		public void LoadApplication(Application application) => Application.Current = application;
	}

	class PlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => Thread.CurrentThread != MainThread.Current.Thread;
		public string RuntimePlatform => Device.Android;
		public OSAppTheme RequestedTheme => OSAppTheme.Light;
		public void BeginInvokeOnMainThread(Action action) => MainThread.Current.Post(action);
		public Ticker CreateTicker() => null;
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public string GetHash(string input) => GetMD5Hash(input);
		public string GetMD5Hash(string input) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(input)));
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
		public Color GetNamedColor(string name) => Color.Default;
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
		public IIsolatedStorageFile GetUserStoreForApplication() => null;
		public void OpenUriAction(Uri uri) => global::Android.Handset.Print("(opened " + uri + ")");
		public void StartTimer(TimeSpan interval, Func<bool> callback) =>
			Task.Delay(interval).ContinueWith(_ => MainThread.Current.Post(() => { if (callback()) StartTimer(interval, callback); }));
		public void QuitApplication() => global::Android.Handset.End();
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));
	}

	class PhoneInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size(1080, 1920);
		public override Size ScaledScreenSize => new Size(360, 640);
		public override double ScalingFactor => 3;
	}

	class SystemResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}
}

namespace XLabs.Forms
{
	public class XFormsApplicationDroid : Xamarin.Forms.Platform.Android.FormsApplicationActivity
	{
	}
}

namespace Xamarin
{
	using Xamarin.Forms.Maps;

	public static class FormsMaps
	{
		public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle) => Geocoder.AddressesForPosition = Addresses;

		/// <summary>The device's reverse geocoding, worded as Android's: the point as the street line, then the nearest town of a small gazetteer with its code, then the country.</summary>
		static Task<IEnumerable<string>> Addresses(Position p)
		{
			var towns = new[] {
				("Milano 20121", "Italia", 45.4642, 9.19), ("Roma 00184", "Italia", 41.8933, 12.4829), ("Napoli 80133", "Italia", 40.8518, 14.2681),
				("Torino 10121", "Italia", 45.0703, 7.6869), ("Firenze 50122", "Italia", 43.7696, 11.2558), ("Paris 75001", "France", 48.8566, 2.3522) };
			var town = towns.OrderBy(t => Math.Pow(t.Item3 - p.Latitude, 2) + Math.Pow(t.Item4 - p.Longitude, 2)).First();
			return Task.FromResult<IEnumerable<string>>(new[] { FormattableString.Invariant($"{p.Latitude:F5} N {p.Longitude:F5} E\n{town.Item1}\n{town.Item2}") });
		}
	}
}
