/*
 * Generic result wrappers that hold a value, an exception, or both copied from another result.
 * Building one from an exception, or from a source result that holds an Error, calls the virtual
 * Shield with that exception. BaseServiceResult adds a NotModified flag to the same shape.
 */
using System;

namespace Reply.Forms.Result
{
    public class BaseResult<T>
    {
        public BaseResult(T result)
        {
            Result = result;
        }
        
        /// <summary>
        /// Copies both values. Shield is called only when the source holds an Error.
        /// </summary>
        public BaseResult(BaseResult<T> baseResult)
        {
            Result = baseResult.Result;
            Error = baseResult.Error;

            if (Error != null)
                Shield(Error);
        }
        
        public BaseResult(Exception ex)
        {
            Error = ex;

            // Shield's return value is discarded. Because Shield runs inside the base constructor,
            // an override runs before any derived constructor body.
            Shield(ex);
        }

        public T Result { get; set; }
        public Exception Error { get; set; }
        /// <summary>
        /// None of these constructors sets ErrorKey.
        /// </summary>
        public string ErrorKey { get; set; }

        public virtual string Shield(Exception ex)
        {
            return ex.Message;
        }
    }

    public class BaseServiceResult<T> : BaseResult<T>
    {
        public BaseServiceResult(T result) : base(result)
        {}
        public BaseServiceResult(Exception ex) : base(ex)
        { }

        /// <summary>
        /// Not set by either constructor, so it is false unless a caller assigns it.
        /// </summary>
        public bool NotModified { get; set; }
    }
}
