/*
 * Supplies the country vaccination list to a cache-aware consumer through
 * IRestCacheServiceInterface. Get passes the caller's last-update time and force-cache flag on to
 * GetVaccinazioniNazione. When the response reports Cached, Get returns an empty list marked
 * NotModified instead of data, so the caller keeps its copy.
 */
using Reply.Forms.Cache;
using Reply.Forms.Result;
using Reply.Forms.Services;
using MyTravelApp.Services.ZALTEZA;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Reply.Forms.Models;
using System.Threading.Tasks;
using MyTravelApp.Models;

namespace MyTravelApp.Services
{
    public class VaccinationsService : IRestCacheServiceInterface<Vaccination>
    {
        public Task<BaseServiceResult<List<Vaccination>>> Get(DateTime? lastUpdated, bool forceCache)
        {
            var tcs = new TaskCompletionSource<BaseServiceResult<List<Vaccination>>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();
                
                proxy.GetVaccinazioniNazioneCompleted += (sender, e) =>
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
                        tcs.SetResult(new ServiceResult<List<Vaccination>>(e.Error));
                        return;
                    }

                    // Cached responses yield an empty list with NotModified set, so an empty list
                    // here does not mean there are no vaccinations.
                    if (e.Result.Cached)
                        tcs.SetResult(new ServiceResult<List<Vaccination>>(new List<Vaccination>()) { NotModified = true });
                    else
                    {
                        // Every vaccination gets the response's single LastUpdate, or the default
                        // value when it is missing.
                        tcs.SetResult(new ServiceResult<List<Vaccination>>(e.Result.Vaccinazioni.Select(c => new Vaccination()
                        {
                            ID = c.Id,
                            Description = c.Descrizione,
                            NationID = c.IDNazione,
                            LastUpdate = e.Result.LastUpdate.GetValueOrDefault()

                        }).ToList()));
                    }
                   
                    
                };

                // lastUpdated is passed through as given, even when null, and forceCache is sent
                // as Cached.
                var request = new VaccinazioneInDto()
                {
                    Token = Configuration.Get().APIKey,
                    LastUpdate = lastUpdated,
                    Cached = forceCache
                };

                proxy.GetVaccinazioniNazioneAsync(request);
            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<List<Vaccination>>(e));
            }

            return tcs.Task;
        }
    }
}
