/*
 * Sends screen views, events and exceptions to Google Analytics through one static Tracker.
 * GetGASInstance creates the single instance on its first call, and Initialize_NativeGAS must then
 * run before any Track_App method, because they all use the static tracker, which stays null until
 * it is opened.
 */
using Android.Content;
using Android.Gms.Analytics;
using Reply.Forms.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.GoogleAnalyticsService))]
namespace Reply.Forms.Droid.Services
{
    /// <summary>
    /// One tracker for the app: GetGASInstance keeps the tracking ID, name and version, and
    /// Initialize_NativeGAS opens the tracker that every instance sends to.
    /// </summary>
    public class GoogleAnalyticsService : IGoogleAnalyticsService
    {
        private static GoogleAnalyticsService instance;
        private static Tracker tracker;
        private string trackingId, appName, version;

        public static GoogleAnalyticsService GetGASInstance(string trackingId, string appName, string version)
        {
            if (instance == null)
            {
                // Later calls return this same instance, so the tracking ID, name and version
                // passed after the first call are ignored.
                instance = new GoogleAnalyticsService { trackingId = trackingId, appName = appName, version = version };
            }
            return instance;
        }

        public void Initialize_NativeGAS(Context context)
        {
            // Overwrites the static tracker, so calling this again opens a new tracker that
            // replaces the old one for every instance.
            tracker = GoogleAnalytics.GetInstance(context).NewTracker(trackingId);
            tracker.SetAppName(appName);
            tracker.SetAppVersion(version);
        }

        public void Track_App_Page(string pageNameToTrack)
        {
            // The screen name stays set on the tracker, so later hits also carry it until another
            // page is tracked.
            tracker.SetScreenName(pageNameToTrack);
            tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
        }

        public void Track_App_Event(string gaEventCategory, string eventToTrack, string appEvent)
        {
            // The category, action and label map to the three arguments in order, for example
            // ("Travel", "Save", "Hotel").
            tracker.Send(new HitBuilders.EventBuilder().SetCategory(gaEventCategory).SetAction(eventToTrack).SetLabel(appEvent).Build());
        }

        public void Track_App_Exception(string exceptionMessageToTrack, bool isFatalException)
        {
            tracker.Send(new HitBuilders.ExceptionBuilder().SetDescription(exceptionMessageToTrack).SetFatal(isFatalException).Build());
        }
    }
}
