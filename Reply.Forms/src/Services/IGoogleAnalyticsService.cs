/*
 * Abstraction for analytics tracking of page views, categorized events, and exceptions flagged as
 * fatal or not.
 */
namespace Reply.Forms.Services
{
    public interface IGoogleAnalyticsService
    {

        void Track_App_Page(string pageNameToTrack);

        void Track_App_Event(string gaEventCategory, string eventToTrack, string appEvent);

        void Track_App_Exception(string exceptionMessageToTrack, bool isFatalException);

    }
}
