/*
 * Keeps the local document type table. Get reads all rows on a background task and reports any
 * exception as an error result instead of throwing it.
 */
using MyTravelApp.Models;
using Reply.Forms.Cache;
using Reply.Forms.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Data;

namespace MyTravelApp.Business
{
    public class DocumentTypeBusiness : BusinessBase, IRestCacheInterface<DocumentType>
    {
        public async Task<BaseResult<List<DocumentType>>> Get()
        {
            try
            {
                return await Task.Run(() => new BusinessResult<List<DocumentType>>(DataContext.DocumentTypes.ToList()));
            }
            catch (Exception e)
            {
                return new BusinessResult<List<DocumentType>>(e);
            }
        }
        
        /// <summary>
        /// Like the other reference tables, Update replaces the whole table.
        /// </summary>
        public async Task Update(List<DocumentType> models)
        {
            await DataContext.DocumentTypes.DeleteAllAsync();
            foreach (var model in models)
            {
                await Save(model);
            }
        }

        /// <summary>
        /// Unlike the list Save of the other reference tables, this one also clears the table
        /// first, so it behaves the same as Update. Calling it with an empty list leaves the table
        /// empty.
        /// </summary>
        public async Task Save(List<DocumentType> models)
        {
            await DataContext.DocumentTypes.DeleteAllAsync();
            foreach (var model in models)
            {
                await Save(model);
            }
        }

        /// <summary>
        /// Single insert with no clearing; both list methods call it once per item.
        /// </summary>
        public async Task Save(DocumentType model)
        {
            await DataContext.DocumentTypes.AddAsync(model);
        }
    }
}
