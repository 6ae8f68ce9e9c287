/*
 * Abstraction supplying the platform implementation that the SQLite.Net library needs.
 */
using SQLite.Net.Interop;

namespace Reply.Forms.Services
{
    public interface ISQLiteService
    {

        ISQLitePlatform GetPlatform();

    }

}
