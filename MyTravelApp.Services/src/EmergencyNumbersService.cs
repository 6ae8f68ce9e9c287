/*
 * Fetches emergency phone numbers from the remote proxy service and exposes the event-based reply
 * as a Task of ServiceResult. The request carries the caller's last-update time and cache flag.
 * The completion handler ends the task with the transport error, an empty NotModified result when
 * the reply is flagged Cached, or the mapped numbers. Exceptions while creating the client or
 * starting the call also become an error result.
 */
using System;
using Reply.Forms.Cache;
using MyTravelApp.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;
using System.Linq;
using Reply.Forms.Result;

namespace MyTravelApp.Services
{
    public class EmergencyNumbersService : IRestCacheServiceInterface<EmergencyNumber>
    {
        public Task<BaseServiceResult<List<EmergencyNumber>>> Get(DateTime? lastUpdated, bool forceCache)
        {
			var tcs = new TaskCompletionSource<BaseServiceResult<List<EmergencyNumber>>>();

			try
			{
                var client = new AreaPersonaleProxyClient();

				// Attached before the call starts, so the reply is observed.
				client.GetNumeriEmergenzaCompleted += (object sender, GetNumeriEmergenzaCompletedEventArgs e) => {

					if (e.Error != null) {
						tcs.SetResult(new ServiceResult<List<EmergencyNumber>>(e.Error));
						return;
                    }

                    // A Cached reply drops any items and returns an empty list with NotModified
                    // set.
                    if (e.Result.Cached) {
                        tcs.SetResult(new ServiceResult<List<EmergencyNumber>>(new List<EmergencyNumber>()) { NotModified = true });
                        return;
                    }

                    // A missing IDNazione becomes 0 and a missing reply LastUpdate becomes
                    // DateTime.MinValue. For example, an item with no nation id maps to NationID
                    // 0.
                    tcs.SetResult(new ServiceResult<List<EmergencyNumber>>(e.Result.NumeriEmergenza.Select(c => new EmergencyNumber()
                                {
                                    ID = c.ID, 
                                    Description = c.Descrizione,
                                    Number = c.Numero,
                                    NationID = c.IDNazione.GetValueOrDefault(),
                                    LastUpdate = e.Result.LastUpdate.GetValueOrDefault(),
                                }).ToList()));
                };

                var request = new NumeroEmergenzaInDto()
				{
					Token = Configuration.Get().APIKey, 
					LastUpdate = lastUpdated,
                    Cached = forceCache,
				};

				// This only starts the call, and the handler above sets the task result.
				client.GetNumeriEmergenzaAsync(request);

			}
			catch (Exception e)
			{
				tcs.SetResult(new ServiceResult<List<EmergencyNumber>>(e));
			}

			return tcs.Task;
        }
    }
}
