// Stand-in for the Android phone: the part of Xamarin.Forms' Android platform that the shared code
// needs (platform services, the main thread and its queue, knowing when the app is idle).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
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
					action();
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
		public void OpenUriAction(Uri uri) => Phone.Print("(opened " + uri + ")");
		public void StartTimer(TimeSpan interval, Func<bool> callback) =>
			Task.Delay(interval).ContinueWith(_ => MainThread.Current.Post(() => { if (callback()) StartTimer(interval, callback); }));
		public void QuitApplication() => Phone.Exit();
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
