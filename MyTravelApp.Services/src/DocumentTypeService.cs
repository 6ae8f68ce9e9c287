/*
 * Fetches document types from the remote proxy service and exposes the event-based reply as a Task
 * of ServiceResult. The request carries the caller's last-update time and cache flag. The
 * completion handler ends the task with the transport error, an empty list flagged NotModified
 * when the reply is marked Cached, or the mapped items. Exceptions raised while creating the
 * client or starting the call also become an error result.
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
    public class DocumentTypeService : IRestCacheServiceInterface<DocumentType>
    {
        public Task<BaseServiceResult<List<DocumentType>>> Get(DateTime? lastUpdated, bool forceCache)
        {
            // The returned task completes only when the handler or the catch below calls
            // SetResult.
            var tcs = new TaskCompletionSource<BaseServiceResult<List<DocumentType>>>();

            try
            {
                var client = new AreaPersonaleProxyClient();

                client.GetTipiDocumentoCompleted += (object sender, GetTipiDocumentoCompletedEventArgs e) => {

                    if (e.Error != null)
                    {
                        tcs.SetResult(new ServiceResult<List<DocumentType>>(e.Error));
                        return;
                    }
                    // A Cached reply discards any items and yields an empty list with NotModified
                    // set.
                    if (e.Result.Cached)
                    {
                        tcs.SetResult(new ServiceResult<List<DocumentType>>(new List<DocumentType>()) { NotModified = true });
                        return;
                    }

                    // Only ID and Description are copied, so no last-update time is kept on
                    // document types.
                    tcs.SetResult(new ServiceResult<List<DocumentType>>(e.Result.TipiDocumento.Select(c => new DocumentType()
                        {
                            ID = c.Id, 
                            Description = c.Descrizione
                        }).ToList()));
                };

                var request = new TipoDocumentoInDto()
                {
                    Token = Configuration.Get().APIKey, 
                    LastUpdate = lastUpdated,
                    Cached = forceCache,
                };

                // This starts the call without waiting, and the handler above finishes the task.
                client.GetTipiDocumentoAsync(request);

            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<List<DocumentType>>(e));
            }

            return tcs.Task;
        }
    }
}
