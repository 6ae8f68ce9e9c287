/*
 * Fetches the currency list from the remote proxy service and turns its event-based completion
 * into a Task, mapping each returned item to a Currency. The caller's last-update time and cache
 * flag go into the request. The completion handler then ends the task with one of three results:
 * the transport error, an empty NotModified result when the reply is flagged Cached, or the mapped
 * list. An exception thrown while setting up or starting the call also ends the task as an error
 * result instead of reaching the caller.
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
    public class CurrenciesService : IRestCacheServiceInterface<Currency>
    {
        public Task<BaseServiceResult<List<Currency>>> Get(DateTime? lastUpdated, bool forceCache)
        {
            // The task source lets the completion handler finish the returned task later, because
            // the method returns before the reply arrives.
            var tcs = new TaskCompletionSource<BaseServiceResult<List<Currency>>>();

            try
            {
                var client = new AreaPersonaleProxyClient();

                // The handler is attached before the request is sent so that the completion is
                // observed.
                client.GetValuteCompleted += (object sender, GetValuteCompletedEventArgs e) => {

                    if (e.Error != null) {
                        tcs.SetResult(new ServiceResult<List<Currency>>(e.Error));
                        return;
                    }

                    // When the reply is flagged Cached, its items are ignored and an empty list
                    // with NotModified set is returned.
                    if (e.Result.Cached) {
                        tcs.SetResult(new ServiceResult<List<Currency>>(new List<Currency>()) { NotModified = true });
                        return;
                    }

                    // Every item gets the reply-level LastUpdate, which falls back to
                    // DateTime.MinValue when the reply carries none.
                    tcs.SetResult(new ServiceResult<List<Currency>>(e.Result.Valute.Select(c => new Currency()
                                {
                                    ID = c.Id, 
                                    Description = c.Descrizione,
                                    ChangeRate = c.Cambio,
                                    LastUpdate = e.Result.LastUpdate.GetValueOrDefault(),
                                }).ToList()));

                };

                var request = new ValutaInDto()
                {
                    Token = Configuration.Get().APIKey, 
                    LastUpdate = lastUpdated,
                    Cached = forceCache,
                };

                // This only starts the call, and the result arrives through the handler above.
                client.GetValuteAsync(request);

            } catch (Exception e) {
                tcs.SetResult(new ServiceResult<List<Currency>>(e));
            }

            return tcs.Task;
        }
    }
}
