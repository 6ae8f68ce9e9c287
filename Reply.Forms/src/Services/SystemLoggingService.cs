/*
 * Routes log calls to a platform logger on Android and to a logger that discards them elsewhere.
 */
using Xamarin.Forms;

namespace Reply.Forms.Services
{
    public class LoggingService : ILoggingService
    {
        private ILoggingService _platformService;

        public LoggingService()
        {
            // The platform is checked once, at construction. Only Android resolves a platform
            // ILoggingService.
            if (Device.OS == TargetPlatform.Android)
            {
                _platformService = DependencyService.Get<ILoggingService>();
            }
            else
            {
                _platformService = new NetConsoleLoggingService();
            }
        }
        public void Log(string tag, string message)
        {
            _platformService.Log(tag, message);
        }
    }

    public class NetConsoleLoggingService : ILoggingService
    {
        /// <summary>
        /// Empty body, so tag and message are dropped on every platform other than Android.
        /// </summary>
        public void Log(string tag, string message)
        {
        }
    }
}
