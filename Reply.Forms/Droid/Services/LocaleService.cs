using Reply.Forms.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.LocaleService))]
namespace Reply.Forms.Droid.Services
{
    public class LocaleService : ILocaleService
    {
        /// <summary>
        /// The phone's language as .NET names it (it_IT becomes it-IT).
        /// </summary>
        public string GetCurrent()
        {
            return Java.Util.Locale.Default.ToString().Replace("_", "-");
        }
    }
}
