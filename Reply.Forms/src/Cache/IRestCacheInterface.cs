/*
 * Contract for a local cache of BaseModel items, read back as a wrapped list and written as either
 * a list or a single model.
 */
using Reply.Forms.Models;
using Reply.Forms.Result;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Reply.Forms.Cache
{
    public interface IRestCacheInterface<T> where T : BaseModel
    {
        Task<BaseResult<List<T>>> Get();

        Task Update(List<T> models);

        Task Save(List<T> models);

        Task Save(T model);

    }
}
