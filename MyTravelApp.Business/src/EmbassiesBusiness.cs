/*
 * Stores the embassy list locally. Get loads every row via Task.Run and maps any exception to an
 * error result through BusinessResult, so callers receive an ErrorKey rather than an exception.
 */
using MyTravelApp.Models;
using Reply.Forms.Cache;
using Reply.Forms.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Data;

namespace MyTravelApp.Business
{
    class EmbassiesBusiness : BusinessBase, IRestCacheInterface<Embassy>
    {
        public async Task<BaseResult<List<Embassy>>> Get()
        {
            try
            {
                return await Task.Run(() => new BusinessResult<List<Embassy>>(DataContext.Embassies.ToList()));
            }
            catch (Exception e)
            {
                return new BusinessResult<List<Embassy>>(e);
            }
        }
        
        /// <summary>
        /// The delete finishes before any insert starts, so an empty list leaves the table empty.
        /// If an insert throws, the earlier rows stay and the rest are not added.
        /// </summary>
        public async Task Update(List<Embassy> models)
        {
            await DataContext.Embassies.DeleteAllAsync();
            await Save(models);
        }

        public async Task Save(List<Embassy> models)
        {
            foreach (var model in models)
            {
                await Save(model);
            }
        }

        public async Task Save(Embassy model)
        {
            await DataContext.Embassies.AddAsync(model);
        }
    }
}
