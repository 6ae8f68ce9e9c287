/*
 * Fetches the embassy list from the remote proxy service and exposes the event-based reply as a
 * Task of ServiceResult. The request carries the caller's last-update time and cache flag. The
 * completion handler ends the task with either the transport error or the mapped embassies.
 * Exceptions while creating the client or starting the call also end as an error result.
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
    public class EmbassiesService : IRestCacheServiceInterface<Embassy>
    {
        public Task<BaseServiceResult<List<Embassy>>> Get(DateTime? lastUpdated, bool forceCache)
        {
            // The task source bridges the completion event to the returned task, which is still
            // pending when the method returns.
            var tcs = new TaskCompletionSource<BaseServiceResult<List<Embassy>>>();

            try
            {
                var client = new AreaPersonaleProxyClient();

                // Attached before the request is sent, so the completion reaches this handler.
                client.GetAmbasciateCompleted += (object sender, GetAmbasciateCompletedEventArgs e) => {

                    if (e.Error != null) {
                        tcs.SetResult(new ServiceResult<List<Embassy>>(e.Error));
                        return;
                    }

                    // Every successful reply is mapped from its Amabsciate list, with contact
                    // fields and the nation id copied one-to-one into each Embassy.
                    tcs.SetResult(new ServiceResult<List<Embassy>>(e.Result.Amabsciate.Select(c => new Embassy()
                                {
                                    ID = c.Id, 
                                    Description = c.Descrizione,
                                    Address = c.Indirizzo,
                                    Email = c.Email,
                                    Fax = c.Fax,
                                    Phone = c.Telefono,
                                    Url = c.Url,
                                    NationID = c.IDNazione
                                }).ToList()));
                };

                var request = new AmbasciataInDto()
                {
                    Token = Configuration.Get().APIKey, 
                    LastUpdate = lastUpdated,
                    Cached = forceCache,
                };

                // This starts the call without blocking, and the handler above completes the task.
                client.GetAmbasciateAsync(request);

            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<List<Embassy>>(e));
            }

            return tcs.Task;
        }
    }
}
