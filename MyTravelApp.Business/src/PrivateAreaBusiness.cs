/*
 * Serves the app's private area, which covers document types, documents, medical info types,
 * medical info, vaccinations and UserIceNumber records. Lookup lists are wrapped in BusinessResult
 * and come from mock data when Configuration's MockServices flag is true, from Reply.Forms'
 * RestCache, or from PrivateAreaService. Per-user records are read from and written to DataContext
 * collections. GetUserDocumentTypes calls GetDocuments and removes from the remote schema any type
 * the user already has a document for.
 */
using System;
using System.Collections.Generic;
using MyTravelApp.Models;
using MyTravelApp.Services;
using System.Linq;
using System.Threading.Tasks;
using Reply.Forms.Result;
using MyTravelApp.Data;

namespace MyTravelApp.Business
{
    public class PrivateAreaBusiness : BusinessBase
    {
        public PrivateAreaBusiness() : base()
        {
        }

        #region DocumentType

        public async Task<BusinessResult<List<DocumentType>>> GetAllDocumentTypes()
        {
            var business = new DocumentTypeBusiness();
            var service = new DocumentTypeService();
            // Hands a new DocumentTypeBusiness and DocumentTypeService to RestCache.Get and wraps
            // the returned list without checking it.
            var result= await Reply.Forms.Cache.RestCache.Get<DocumentType>(business, service);
            return new BusinessResult<List<DocumentType>>(result);
        }

        public async Task<BusinessResult<List<DocumentType>>> GetUserDocumentTypes()
        {
            // The mock branch returns DocumentType.MockSome() without reading local documents or
            // calling the service.
            if (Configuration.Get().MockServices == true)
            {
                var availableSchema = await Task.FromResult(DocumentType.MockSome());
                return new BusinessResult<List<DocumentType>>(availableSchema);
            }
            else
            {
                var service = new PrivateAreaService();

                var docs = await GetDocuments();
                // This is a deferred query over the document snapshot, so it is enumerated again
                // for every schema entry tested below.
                var documentTypes = docs.Select(d => d.DocumentTypeID);

                var schema = await service.GetDocumentTypes();

                if (schema.Result != null)
                {
                    // Example: the schema has IDs 1, 2 and 3 and the user holds one document of
                    // type 2, so only the type with ID 2 is removed and types 1 and 3 remain.
                    // Except also drops duplicate schema entries.
                    var alreadyDocumentTypes = schema.Result.Where(x => documentTypes.Contains(x.ID));
                    var availableSchema = schema.Result.Except(alreadyDocumentTypes).ToList();
                    return new BusinessResult<List<DocumentType>>(availableSchema);
                }
                else
                    return new BusinessResult<List<DocumentType>>(schema.Error);
            }
        }
        #endregion

        #region Document

        public async Task<List<Document>> GetDocuments()
        {
            var result = new List<Document>();
            // Copies the collection into a new list on a pool thread, so the caller gets a
            // snapshot and adding or removing items in it does not change DataContext.
            await Task.Run(() => result.AddRange(DataContext.Documents));
            return result;
        }
        
        public async Task<List<Document>> ExpireDocuments()
        {
            var result = new List<Document>();
            // The cutoff is local time plus 30 days. Documents that expired 10 days ago or expire
            // in 20 days are returned, and a document expiring in 31 days is not.
            var dataRef = DateTime.Now.AddDays(30);
            var expireDocs = DataContext.Documents.Where(x => x.Expiration <= dataRef);
            await Task.Run(() => result.AddRange(expireDocs.ToList()));
            return result;
        }

        public async Task<Document> AddDocument(Document document)
        {   
            // Returns whatever the collection's AddAsync yields for the stored entity.
            return await DataContext.Documents.AddAsync(document);
        }

        public async Task<Document> RemoveDocument(Document document)
        {
            return await DataContext.Documents.DeleteAsync(document);
        }

        public async Task<Document> UpdateDocument(Document document)
        {
            return await DataContext.Documents.UpdateAsync(document);
        }
        #endregion Document

        #region MedicalInfoTypes

        public async Task<BusinessResult<List<MedicalInfoType>>> GetAllMedicalInfoTypes()
        {
            if (Configuration.Get().MockServices == true)
            {
                // Task.FromResult only lets the mock list go through the same awaited path.
                return await Task.FromResult(new BusinessResult<List<MedicalInfoType>>(MedicalInfoType.MockSome()));
            }
            else
            {
                var service = new PrivateAreaService();
                var result = await service.GetMedicalInfoType();
                // Unlike GetUserDocumentTypes, the service result is wrapped directly with no null
                // or error check here.
                return new BusinessResult<List<MedicalInfoType>>(result);
            }
        }
        #endregion

        #region MedicalInfo
        
        public async Task<List<MedicalInfo>> GetMedicalInfo()
        {
            var result = new List<MedicalInfo>();
            // Same snapshot pattern as GetDocuments: a new list filled from
            // DataContext.MedicalInfos.
            await Task.Run(()=> result.AddRange(DataContext.MedicalInfos));
            return result;
        }

        public async Task<MedicalInfo> AddMedicalInfo(MedicalInfo medicalInfo)
        {
            return await DataContext.MedicalInfos.AddAsync(medicalInfo);
        }

        public async Task<MedicalInfo> UpdateMedicalInfo(MedicalInfo medicalInfo)
        {
            return await DataContext.MedicalInfos.UpdateAsync(medicalInfo);
        }

        public async Task<MedicalInfo> RemoveMedicalInfo(MedicalInfo medicalInfo)
        {
            return await DataContext.MedicalInfos.DeleteAsync(medicalInfo);
        }
        #endregion

        #region UserVaccination

        public async Task<List<UserVaccination>> GetMyVaccinations()
        {
            var result = new List<UserVaccination>();
            // Same snapshot pattern: a new list filled from DataContext.UserVaccinations on a pool
            // thread.
            await Task.Run(()=> result.AddRange(DataContext.UserVaccinations));
            return result;
        }

        public async Task<UserVaccination> AddMyVaccination(UserVaccination userVaccination)
        {
            return await DataContext.UserVaccinations.AddAsync(userVaccination);
        }

        public async Task<UserVaccination> UpdateMyVaccination(UserVaccination userVaccination)
        {
            return await DataContext.UserVaccinations.UpdateAsync(userVaccination);
        }

        public async Task<UserVaccination> RemoveMyVaccination(UserVaccination userVaccination)
        {
            return await DataContext.UserVaccinations.DeleteAsync(userVaccination);
        }
        #endregion

        #region UserIceNumber

        public async Task<List<UserIceNumber>> GetUserIceNumbers()
        {
            var result = new List<UserIceNumber>();
            // Same snapshot pattern: a new list filled from DataContext.UserIceNumbers.
            await Task.Run(()=> result.AddRange(DataContext.UserIceNumbers));
            return result;
        }

        public async Task<UserIceNumber> AddUserIceNumber(UserIceNumber userIceNumber)
        {
            return await DataContext.UserIceNumbers.AddAsync(userIceNumber);
        }

        public async Task<UserIceNumber> UpdateUserIceNumber(UserIceNumber userIceNumber)
        {
            return await DataContext.UserIceNumbers.UpdateAsync(userIceNumber);
        }

        public async Task<UserIceNumber> RemoveUserIceNumber(UserIceNumber userIceNumber)
        {
            // As with the other remove methods, the entity goes straight to DeleteAsync and its
            // result is returned.
            return await DataContext.UserIceNumbers.DeleteAsync(userIceNumber);
        }
        #endregion
    }
}
