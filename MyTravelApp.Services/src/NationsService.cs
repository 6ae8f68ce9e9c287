/*
 * Turns the event-based proxy calls for the nation list and per-nation useful info into Tasks,
 * each completed through a TaskCompletionSource from the proxy's Completed event. Every call
 * creates its own proxy, subscribes the handler, then starts the async request, and maps the
 * service DTOs to app models. Errors thrown while starting the call or reported in the event args
 * come back as error ServiceResults rather than faulted tasks. A Cached flag in the response
 * yields an empty result marked NotModified.
 */
using Reply.Forms.Cache;
using System;
using System.Threading.Tasks;
using MyTravelApp.Models;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;
using System.ServiceModel;
using System.Linq;

namespace MyTravelApp.Services
{
    public class NationsService : IRestCacheServiceInterface<Nation>
    {
        /// <summary>
        /// lastUpdated and forceCache go to the service as LastUpdate and Cached. A Cached reply
        /// gives an empty list with NotModified set, so the caller should keep what it already
        /// holds.
        /// </summary>
        public Task<Reply.Forms.Result.BaseServiceResult<System.Collections.Generic.List<Nation>>> Get(DateTime? lastUpdated, bool forceCache)
        {
            var taskCompletion = new TaskCompletionSource<Reply.Forms.Result.BaseServiceResult<System.Collections.Generic.List<Nation>>>();
            try
            {
                var proxy = new AreaPersonaleProxyClient();
                // The handler is attached before GetNazioniAsync runs, so the completion cannot be
                // raised before anyone listens.
                proxy.GetNazioniCompleted += (sender, e) =>
                {
                    if (e.Error != null)
                    {
                        taskCompletion.SetResult(new ServiceResult<System.Collections.Generic.List<Nation>>(e.Error));
                        return;
                    }

                    if (e.Result.Cached)
                    {
                        taskCompletion.SetResult(new ServiceResult<System.Collections.Generic.List<Nation>>(new System.Collections.Generic.List<Nation>()) { NotModified = true });
                        return;
                    }

                    // Each nation gets the response-level LastUpdate, or default(DateTime) when
                    // the service sent none.
                    taskCompletion.SetResult(new ServiceResult<System.Collections.Generic.List<Nation>>(e.Result.Nazioni
                        .Select(s => new Nation()
                        {
                            ID = s.Id,
                            Description = s.Descrizione,
                            LastUpdate=e.Result.LastUpdate.GetValueOrDefault()
                        }).ToList()));
                };
                var input = new NazioneInDto()
                {
                    Token = Configuration.Get().APIKey,
                    LastUpdate = lastUpdated,
                    Cached = forceCache
                };
                proxy.GetNazioniAsync(input);
            }
            catch (Exception e)
            {
                // An exception while building the proxy or starting the request still completes
                // the task, so awaiting callers do not hang.
                taskCompletion.SetResult(new ServiceResult<System.Collections.Generic.List<Nation>>(e));
            }

            return taskCompletion.Task;
        }

        /// <summary>
        /// This request sends the current time as LastUpdate and never sets Cached, unlike Get.
        /// </summary>
        public Task<ServiceResult<UsefulInfo>> GetUseFullInfo(int nationdID)
        {
            var taskCompletion = new TaskCompletionSource<ServiceResult<UsefulInfo>>();
            try
            {
                var proxy = new AreaPersonaleProxyClient();
                proxy.GetInfoUtiliCompleted += (sender, e) =>
                {
                    if (e.Error != null)
                    {
                        taskCompletion.SetResult(new ServiceResult<UsefulInfo>(e.Error));
                        return;
                    }

                    if (e.Result.Cached)
                    {
                        taskCompletion.SetResult(new ServiceResult<UsefulInfo>(new UsefulInfo()) { NotModified = true });
                        return;
                    }
                    // A reply without InfoUtili yields an empty UsefulInfo rather than an error
                    // result.
                    if (e.Result.InfoUtili!=null)
                        taskCompletion.SetResult(new ServiceResult<UsefulInfo>(new UsefulInfo()
                        {
                            Bag = e.Result.InfoUtili.Valigia,
                            BeheviorGuide = e.Result.InfoUtili.GuidaComportamento,
                            Continent = e.Result.InfoUtili.Continente,
                            Document = e.Result.InfoUtili.Documento,
                            ElectricSystem = e.Result.InfoUtili.Elettricita,
                            GeneralRisk = e.Result.InfoUtili.RischioGenerale,
                            HealtRisk = e.Result.InfoUtili.RischioSalute,
                            Land = e.Result.InfoUtili.Paese,
                            Vaccine = e.Result.InfoUtili.Vaccino,
                            Woman = e.Result.InfoUtili.Donna
                        }));
                    else
                        taskCompletion.SetResult(new ServiceResult<UsefulInfo>(new UsefulInfo()));
                };
                var input = new InfoUtiliInDto()
                {
                    Token = Configuration.Get().APIKey,
                    LastUpdate = DateTime.Now,
                    IDNazione=nationdID
                };
                proxy.GetInfoUtiliAsync(input);
            }
            catch (Exception e)
            {
                taskCompletion.SetResult(new ServiceResult<UsefulInfo>(e));
            }

            return taskCompletion.Task;
        }
    }
}
