/*
 * Supplies the platform-specific ISQLitePlatform, which SQLite.Net connections take, by resolving
 * ISQLiteService through DependencyService.
 */
using Xamarin.Forms;
using SQLite.Net.Interop;

namespace Reply.Forms.Services
{
    public class SQLiteService
    {
        private ISQLiteService _platformService;

        public SQLiteService()
        {
            _platformService = DependencyService.Get<ISQLiteService>();
        }

        public ISQLitePlatform GetPlatform()
        {
            return _platformService.GetPlatform();
        }
    }
}
