/*
 * Wraps the personal-area service proxy's callback-style calls in awaitable tasks. Each method
 * creates its own AreaPersonaleProxyClient, attaches a Completed handler, builds a request
 * carrying the configured API key and then starts the call. The handler maps the response items
 * into app model objects and completes a TaskCompletionSource, so the caller awaits one
 * ServiceResult that holds either the data or the error. Calls share no state apart from
 * Configuration.Get().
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
    public class PrivateAreaService
    {
		#region Ctor

        public PrivateAreaService()
        {

        }

		#endregion

		#region Services

        public Task<ServiceResult<List<DocumentType>>> GetDocumentTypes()
        {
            // The returned task is completed only by the Completed handler or by the catch block.
            // Errors come back inside a ServiceResult rather than faulting the task.
            var tcs = new TaskCompletionSource<ServiceResult<List<DocumentType>>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();
                
                // The handler is attached before the call starts, so a completion raised straight
                // away still reaches it.
                proxy.GetTipiDocumentoCompleted += (sender, e) => 
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
						// The error result also logs the error. The return skips the mapping
						// below, which reads e.Result.
						tcs.SetResult(new ServiceResult<List<DocumentType>>(e.Error));
                        return;
                    }

					// Only Id and Descrizione are copied into each DocumentType. ToList
					// materialises the items before they are stored in the result.
					tcs.SetResult(new ServiceResult<List<DocumentType>>(e.Result.TipiDocumento.Select(c => new DocumentType()
                    {
                        ID = c.Id,
                        Description = c.Descrizione
					}).ToList()));
                };

                // LastUpdate is set to the current local time on every call.
                var request = new TipoDocumentoInDto()
                {
                    Token = Configuration.Get().APIKey,
                    LastUpdate = DateTime.Now
                };

                // Starts the call and returns at once; the result arrives later through the
                // handler above.
                proxy.GetTipiDocumentoAsync(request);
            }
            catch (Exception e)
            {
                // The catch covers only creating the proxy, building the request and starting the
                // call. Such a failure becomes an error result, so the returned task still
                // completes.
                tcs.SetResult(new ServiceResult<List<DocumentType>>(e));
            }

            return tcs.Task;
        }

        public Task<ServiceResult<List<Document>>> GetDocuments(int userId)
        {
            var tcs = new TaskCompletionSource<ServiceResult<List<Document>>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();

                proxy.GetDocumentiCompleted += (sender, e) =>
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
                        tcs.SetResult(new ServiceResult<List<Document>>(e.Error));
                        return;
                    }

                    List<Document> documents = new List<Document>();

                    // Allegato is not mapped here, so list items carry no Attachment; GetDocument
                    // copies it. A null TipoDocumentoIID becomes 0, and missing issue or expiry
                    // dates become their type's default instead of null.
                    documents.AddRange(e.Result.Documenti.Select(c => new Document()
                    {
                        ID = c.Id,
                        Description = c.Descrizione,
                        DocumentTypeID = c.TipoDocumentoIID.HasValue ? c.TipoDocumentoIID.Value : 0,
                        Emission = c.DataEmissione.GetValueOrDefault(),
                        Expiration = c.DataScadenza.GetValueOrDefault(),
                        Institution = c.Ente,
						Note = c.Note
                    }).ToList());

                    tcs.SetResult(new ServiceResult<List<Document>>(documents));
                };

                // Only the user ID selects the documents; IDDocumento is left unset.
                var request = new DocumentoInDto()
                {
                    Token = Configuration.Get().APIKey,
					IDUtente = userId
                };

                proxy.GetDocumentiAsync(request);
            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<List<Document>>(e));
            }

            return tcs.Task;
        }

        public Task<ServiceResult<Document>> GetDocument(int userId, int documentId)
        {
            var tcs = new TaskCompletionSource<ServiceResult<Document>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();

                proxy.GetDocumentoCompleted += (sender, e) =>
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
                        tcs.SetResult(new ServiceResult<Document>(e.Error));
                        return;
                    }

                    // Uses the same field mapping as GetDocuments and also copies Allegato into
                    // Attachment.
                    var c = e.Result.Documento;

                    Document doc = new Document()
                    {
                        ID = c.Id,
                        Description = c.Descrizione,
						DocumentTypeID = c.TipoDocumentoIID.HasValue ? c.TipoDocumentoIID.Value : 0,
                        Emission = c.DataEmissione.GetValueOrDefault(),
                        Expiration = c.DataScadenza.GetValueOrDefault(),
                        Institution = c.Ente,
						Note = c.Note,
                        Attachment = c.Allegato
                    };

                    tcs.SetResult(new ServiceResult<Document>(doc));
                };

                // Unlike GetDocuments, the request sends the document ID together with the user
                // ID.
                var request = new DocumentoInDto()
                {
                    Token = Configuration.Get().APIKey,
                    IDUtente = userId,
					IDDocumento = documentId
                };

                proxy.GetDocumentoAsync(request);
            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<Document>(e));
            }

            return tcs.Task;
        }
        
        public Task<ServiceResult<List<MedicalInfoType>>> GetMedicalInfoType()
        {
            var tcs = new TaskCompletionSource<ServiceResult<List<MedicalInfoType>>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();
                
                proxy.GetTipiInfoMedicaCompleted += (sender, e) => 
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
						tcs.SetResult(new ServiceResult<List<MedicalInfoType>>(e.Error));
                        return;
                    }
                    
                    List<MedicalInfoType> types = new List<MedicalInfoType>();

                    // Copies only Id and Descrizione, as GetDocumentTypes does, but adds them to
                    // the list built above.
                    types.AddRange(e.Result.TipiInfoMedica.Select(c => new MedicalInfoType()
                    {
                        ID = c.Id,
                        Description = c.Descrizione,
                    }).ToList());

					tcs.SetResult(new ServiceResult<List<MedicalInfoType>>(types));
                };

                // As in GetDocumentTypes, LastUpdate is the current local time.
                var request = new TipoInfoMedicaInDto()
                {
                    Token = Configuration.Get().APIKey,
                    LastUpdate = DateTime.Now
                };

                proxy.GetTipiInfoMedicaAsync(request);
            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<List<MedicalInfoType>>(e));
            }

            return tcs.Task;
        }

		#endregion


    }
}
