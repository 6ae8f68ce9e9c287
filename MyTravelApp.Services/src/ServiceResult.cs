/*
 * Result of a service call. The value constructor stores the result; the exception constructor
 * stores the error and logs its message and stack trace under "ServiceError".
 */
using MyTravelApp.Services;
using Reply.Forms.Cache;
using Reply.Forms.Result;
using Reply.Forms.Services;
using System;

namespace MyTravelApp.Services
{
    public class ServiceResult<T> : BaseServiceResult<T>
    {
        public ServiceResult(T result) : base(result)
        {
            this.Result = result;
        }

        public ServiceResult(Exception exception) : base(exception)
        {
            this.Error = exception;
            new LoggingService().Log("ServiceError", exception.Message + " | " + exception.StackTrace);
        }
    }
}
