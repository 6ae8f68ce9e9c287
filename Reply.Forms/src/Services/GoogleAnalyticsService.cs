/*
 * Sends page views, events and exceptions to the platform's analytics implementation, which is
 * looked up through DependencyService when the service is built. Every tracking call is forwarded
 * unchanged to that implementation. A struct of static properties supplies the fixed event
 * category labels that callers pass in.
 */
using Reply.Forms.Services;
using Xamarin.Forms;
using System.Resources;

namespace Reply.Forms.Services
{
    /// <summary>
    /// Forwards tracking calls to the platform analytics implementation from DependencyService.
    /// </summary>
    public class GoogleAnalyticsService : IGoogleAnalyticsService
    {
        private IGoogleAnalyticsService platformService;
        public GoogleAnalyticsService()
        {
            // Looked up once here, so every later tracking call on this instance goes to the same
            // platform implementation.
            platformService = DependencyService.Get<IGoogleAnalyticsService>();
        }

        public void Track_App_Page(string pageNameToTrack)
        {
            platformService.Track_App_Page(pageNameToTrack);
        }

        public void Track_App_Event(string gaEventCategory, string eventToTrack, string appEvent)
        {
            platformService.Track_App_Event(gaEventCategory, eventToTrack, appEvent);
        }

        /// <summary>
        /// isFatalException defaults to false, so a caller passes true only for fatal exceptions.
        /// </summary>
        public void Track_App_Exception(string exceptionMessageToTrack, bool isFatalException = false)
        {
            platformService.Track_App_Exception(exceptionMessageToTrack, isFatalException);
        }
    }
    
    /// <summary>
    /// Fixed category labels to pass as gaEventCategory. The setters are empty, so assignments are
    /// silently ignored.
    /// </summary>
    public struct GoogleAnalyticEventCategory
    {

        /// <summary>
        /// These getters are static, so the labels are read from the type without creating an
        /// instance.
        /// </summary>
        public static string AperturaApp { get { return "Apertura App"; } set { } }
        public static string RegistrazionePolizza { get { return "Registrazione Polizza"; } set { } }
        public static string RegistrazioneUtente { get { return "Registrazione Utente"; } set { } }
        public static string AcquistoPolizza { get { return "Acquisto Polizza"; } set { } }
        public static string Assistenza { get { return "Assistenza"; } set { } }
        public static string Rimborso { get { return "Rimborso"; } set { } }
    }
}
