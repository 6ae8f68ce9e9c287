/*
 * Abstraction for writing a log message under a tag string.
 */
namespace Reply.Forms.Services
{
    public interface ILoggingService
    {

        void Log(string tag, string message);
    }
}
