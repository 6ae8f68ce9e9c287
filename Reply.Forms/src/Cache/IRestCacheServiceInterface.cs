/*
 * Contract for a service fetch of BaseModel lists, given an optional last-update time and a
 * forceCache flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Reply.Forms.Models;
using Reply.Forms.Result;

namespace Reply.Forms.Cache
{
    public interface IRestCacheServiceInterface<T> where T : BaseModel
    {
        Task<BaseServiceResult<List<T>>> Get(DateTime? lastUpdated, Boolean forceCache = false);
    }
}
