/*
 * Sends each tag and message to Android's log at debug level, as the Forms ILoggingService
 * dependency.
 */
using Reply.Forms.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.LoggingService))]
namespace Reply.Forms.Droid.Services
{
    public class LoggingService : ILoggingService
    {
        public void Log(string tag, string message)
        {
            Android.Util.Log.Debug(tag, message);
        }
    }
}
