/*
 * Caches emergency numbers in the local database with the same pattern as the other reference
 * tables. Get reads the whole table on a thread-pool task and returns an error result if an
 * exception occurs.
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
    class EmergencyNumbersBusiness : BusinessBase, IRestCacheInterface<EmergencyNumber>
    {
        public async Task<BaseResult<List<EmergencyNumber>>> Get()
        {
            try
            {
                return await Task.Run(() => new BusinessResult<List<EmergencyNumber>>(DataContext.EmergencyNumbers.ToList()));
            }
            catch (Exception e)
            {
                return new BusinessResult<List<EmergencyNumber>>(e);
            }
        }
        
        public async Task Update(List<EmergencyNumber> models)
        {
            await DataContext.EmergencyNumbers.DeleteAllAsync();
            await Save(models);
        }

        /// <summary>
        /// Inserts are awaited in list order and the table is not cleared, so calling this directly
        /// on a filled table adds the new rows next to the existing ones.
        /// </summary>
        public async Task Save(List<EmergencyNumber> models)
        {
            foreach (var model in models)
            {
                await Save(model);
            }
        }

        public async Task Save(EmergencyNumber model)
        {
            await DataContext.EmergencyNumbers.AddAsync(model);
        }
    }
}
