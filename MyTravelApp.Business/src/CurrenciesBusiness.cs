/*
 * Keeps the local currency table behind a cache interface. Get reads every row on a background
 * task and turns any exception into an error result. Update empties the table and then re-inserts
 * the given list.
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
    class CurrenciesBusiness : BusinessBase, IRestCacheInterface<Currency>
    {
        public async Task<BaseResult<List<Currency>>> Get()
        {
            try
            {
                return await Task.Run(() => new BusinessResult<List<Currency>>(DataContext.Currencies.ToList()));
            }
            catch (Exception e)
            {
                return new BusinessResult<List<Currency>>(e);
            }
        }
        
        public async Task Update(List<Currency> models)
        {
            await DataContext.Currencies.DeleteAllAsync();
            await Save(models);
        }

        /// <summary>
        /// Appends without clearing, one awaited insert at a time; Update relies on this method
        /// after doing its own delete.
        /// </summary>
        public async Task Save(List<Currency> models)
        {
            foreach (var model in models)
            {
                await Save(model);
            }
        }

        public async Task Save(Currency model)
        {
            await DataContext.Currencies.AddAsync(model);
        }
    }
}
