/*
 * Keeps a local cache of vaccinations for the REST cache interface. Get reads the whole table;
 * Update clears the table and then re-adds the given list one item at a time.
 */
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
    class VaccinationsBusiness : BusinessBase, IRestCacheInterface<Vaccination>
    {
        public async Task<BaseResult<List<Vaccination>>> Get()
        {
            try
            {
                // Task.Run moves the synchronous ToList off the caller's thread; exceptions from
                // it surface at the await and are caught.
                return await Task.Run<BaseResult<List<Vaccination>>>(
                    () => new BusinessResult<List<Vaccination>>(DataContext.Vaccinations.ToList()));
            }
            catch (Exception ex)
            {
                return new BusinessResult<List<Vaccination>>(ex);
            }
        }

        public async Task Update(List<Vaccination> models)
        {
            // The delete runs before the inserts, so a failed save midway leaves only the items
            // added so far.
            await DataContext.Vaccinations.DeleteAllAsync();

            await Save(models);
        }

        public async Task Save(List<Vaccination> models)
        {
            foreach (var vaccination in models)
            {
                await Save(vaccination);
            }
        }

        public async Task Save(Vaccination model)
        {
            await DataContext.Vaccinations.AddAsync(model);
        }
    }
}
