/*
 * Gives the SQLite.Net code its Android platform layer, resolved through the DependencyService
 * registration above.
 */
using Reply.Forms.Services;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.SQLiteService))]
namespace Reply.Forms.Droid.Services
{
    public class SQLiteService : ISQLiteService
    {
        public ISQLitePlatform GetPlatform()
        {
            return new SQLitePlatformAndroid();
        }
    }
}
