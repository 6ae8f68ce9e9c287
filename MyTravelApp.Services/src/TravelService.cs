/*
 * Loads the currency list through the same personal-area proxy used by the other services. The
 * call follows their pattern: attach the Completed handler, send a request with the configured API
 * key, and complete a TaskCompletionSource with either the mapped list or the error.
 */
using MyTravelApp.Services.ZALTEZA;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Models;

namespace MyTravelApp.Services
{
    public class TravelService
    {
        public Task<ServiceResult<List<Currency>>> GetCurrencies()
        {
            var tcs = new TaskCompletionSource<ServiceResult<List<Currency>>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();

                proxy.GetValuteCompleted += (sender, e) =>
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
                        tcs.SetResult(new ServiceResult<List<Currency>>(e.Error));
                        return;
                    }

                    // Each Valute item becomes a Currency; only Id and Descrizione are copied.
                    tcs.SetResult(new ServiceResult<List<Currency>>(e.Result.Valute.Select(c => new Currency()
                    {
                        ID = c.Id,
                        Description = c.Descrizione
                    }).ToList()));
                };

                // LastUpdate is always the current local time; no caller value is passed.
                var request = new ValutaInDto()
                {
                    Token = Configuration.Get().APIKey,
                    LastUpdate = DateTime.Now
                };

                proxy.GetValuteAsync(request);
            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<List<Currency>>(e));
            }

            return tcs.Task;
        }
    }
}
