/*
 * Abstraction that reports the current locale as a string.
 */
namespace Reply.Forms.Services
{
    public interface ILocaleService
    {
        string GetCurrent();
    }
}
