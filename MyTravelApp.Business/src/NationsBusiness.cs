using MyTravelApp.Data;
using MyTravelApp.Models;
using Reply.Forms.Cache;
using Reply.Forms.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MyTravelApp.Business
{
    /// <summary>
    /// Serves as the cached store for Nation objects. Reads run on a worker thread, while writes go
    /// straight to the asynchronous data context.
    /// </summary>
    class NationsBusiness : BusinessBase, IRestCacheInterface<Nation>
    {
        /// <summary>
        /// Returns the nations saved in application cache.
        /// </summary>
        /// <returns>Saved nations.</returns>
        public async Task<BaseResult<List<Nation>>> Get()
        {
            try
            {
                // The query runs inside Task.Run, so any failure it throws surfaces at this await
                // and is turned into a failed result by the catch below.
                return await Task.Run<BaseResult<List<Nation>>>(() =>
                {
                    return new BusinessResult<List<Nation>>(DataContext.Nations.ToList());
                });
            }
            catch (Exception ex)
            {
                return new BusinessResult<List<Nation>>(ex);
            }
        }

        /// <summary>
        /// Updates the specified models.
        /// </summary>
        /// <param name="models">The models.</param>
        public async Task Update(List<Nation> models)
        {
            // Replaces the whole cache, as Save(List) does.
            await DataContext.Nations.DeleteAllAsync();
            foreach (var nation in models)
                await Save(nation);
        }

        /// <summary>
        /// Saves the specified models.
        /// </summary>
        /// <param name="models">The models.</param>
        public async Task Save(List<Nation> models)
        {
            //Delete all the items from the cache.
            await DataContext.Nations.DeleteAllAsync();

            //Now save all the items again.
            foreach (var nation in models)
                await Save(nation);
        }

        /// <summary>
        /// Saves the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        public async Task Save(Nation model)
        {
            // This adds the nation with no check for an existing entry, so each call adds one more
            // row.
            await DataContext.Nations.AddAsync(model);
        }
    }
}
