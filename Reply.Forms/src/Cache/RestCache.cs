/*
 * Loads a list through a local cache and a remote service: it reads the stored rows, asks the
 * service only for changes since their newest LastUpdate, and writes a fresh result back to the
 * cache before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Reply.Forms.Models;
using Reply.Forms.Result;

namespace Reply.Forms.Cache
{
    /// <summary>
    /// Read-through cache: the stored rows are refreshed from the service when it has newer ones.
    /// </summary>
    public static class RestCache
    {
        public static async Task<BaseResult<List<T>>> Get<T>(IRestCacheInterface<T> cache, IRestCacheServiceInterface<T> service) where T : BaseModel
        {
            var local = await cache.Get();
            var stored = local.Result ?? new List<T>();
            // An empty store sends null, asking for every row.
            DateTime? lastUpdated = stored.Count == 0 ? (DateTime?)null : stored.Max(m => m.LastUpdate);

            var remote = await service.Get(lastUpdated);
            // On a service error the stored rows win; with none stored, the error is returned.
            if (remote.Error != null)
                return stored.Count > 0 ? local : new BaseResult<List<T>>(remote.Error);
            if (remote.NotModified)
                return local;

            await cache.Update(remote.Result);
            return new BaseResult<List<T>>(remote.Result);
        }
    }
}
