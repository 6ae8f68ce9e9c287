// Stand-in for the Google Analytics SDK for Android (Android.Gms.Analytics): a tracker that prints each
// hit it is sent instead of sending it.
using System.Collections.Generic;
using System.Linq;

namespace Android.Gms.Analytics
{
	public class GoogleAnalytics : Java.Lang.Object
	{
		/// <summary>
		/// Gives a new instance on each call, where the SDK returns one shared instance.
		/// </summary>
		public static GoogleAnalytics GetInstance(Android.Content.Context context) => new GoogleAnalytics();
		public Tracker NewTracker(string trackingId) => new Tracker(trackingId);
	}

	public class Tracker : Java.Lang.Object
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>();

		internal Tracker(string trackingId) { values["&tid"] = trackingId; }
		public void SetAppName(string appName) => values["&an"] = appName;
		public void SetAppVersion(string version) => values["&av"] = version;
		public void SetScreenName(string screenName) => values["&cd"] = screenName;

		/// <summary>
		/// Prints the tracker's values and then the hit's as one line, instead of sending anything.
		/// </summary>
		public void Send(IDictionary<string, string> hit) =>
			Handset.Print("(analytics " + string.Join(" ", values.Concat(hit).Select(v => v.Key.TrimStart('&') + "=" + v.Value)) + ")");
	}

	public static class HitBuilders
	{
		public class HitBuilder
		{
			protected readonly Dictionary<string, string> Hit = new Dictionary<string, string>();
			protected HitBuilder(string type) { Hit["&t"] = type; }
			public IDictionary<string, string> Build() => Hit;
		}

		public class ScreenViewBuilder : HitBuilder
		{
			public ScreenViewBuilder() : base("screenview") { }
		}

		public class EventBuilder : HitBuilder
		{
			public EventBuilder() : base("event") { }
			public EventBuilder SetCategory(string category) { Hit["&ec"] = category; return this; }
			public EventBuilder SetAction(string action) { Hit["&ea"] = action; return this; }
			public EventBuilder SetLabel(string label) { Hit["&el"] = label; return this; }
		}

		public class ExceptionBuilder : HitBuilder
		{
			public ExceptionBuilder() : base("exception") { }
			public ExceptionBuilder SetDescription(string description) { Hit["&exd"] = description; return this; }
			public ExceptionBuilder SetFatal(bool fatal) { Hit["&exf"] = fatal ? "1" : "0"; return this; }
		}
	}
}
