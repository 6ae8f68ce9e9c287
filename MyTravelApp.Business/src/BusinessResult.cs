/*
 * Wraps a business-layer outcome as either a result value or an error plus a localisation key for
 * user dialogs. The constructors that take another result copy its value when it is non-null.
 * Otherwise they copy its error and compute ErrorKey through Shield. The value constructor sets
 * only Result, and the exception constructor sets both error fields.
 */
using MyTravelApp.Business.Exceptions;
using MyTravelApp.Services;
using MyTravelApp.Services.Exceptions;
using Reply.Forms.Result;
using System;
using System.ServiceModel;

namespace MyTravelApp.Business
{
    public class BusinessResult<T> : BaseResult<T>
    {
        public BusinessResult(ServiceResult<T> result) : base(result)
        {
            // A null Result counts as failure, so a wrapped result whose value is null takes the
            // error branch even if it carries no error.
            if (result.Result != null)
            {
                this.Result = result.Result;
                return;
            }
            this.Error = result.Error;
            this.ErrorKey = Shield(this.Error);
        }

        public BusinessResult(BaseResult<T> result) : base(result)
        {
            if (result.Result != null)
            {
                this.Result = result.Result;
                return;
            }
            this.Error = result.Error;
            this.ErrorKey = Shield(this.Error);
        }

        public BusinessResult(T result) : base(result)
        {
            this.Result = result;
        }

        public BusinessResult(Exception ex) : base(ex)
        {
            this.ErrorKey = Shield(ex);
            this.Error = ex;
        }

        /// <summary>
        /// Matching compares exact types, so a subclass of TimeoutException, for example, falls
        /// through to the generic key. A null exception also gets the generic key.
        /// </summary>
        public override string Shield(Exception ex)
        {

            if (ex == null) return "lbl_dialog_error_msg";
            // This check must come before the plain CommunicationException one; otherwise a
            // "NotFound" message would map to the communication key instead of the no-internet
            // key.
            if (ex.GetType() == typeof(CommunicationException) && ex.Message != null && ex.Message.Contains("NotFound"))
            {
                return "lbl_dialog_error_no_internet";
            }
            if (ex.GetType() == typeof(System.Net.WebException))
            {
                return "lbl_dialog_error_communication_msg";
            }
            if (ex.GetType() == typeof(CommunicationException))
            {
                return "lbl_dialog_error_communication_msg";
            }
            if (ex.GetType() == typeof(ProtocolException))
            {
                return "lbl_dialog_error_protocol_msg";
            }
            if (ex.GetType() == typeof(TimeoutException))
            {
                return "lbl_dialog_error_timeout_msg";
            }
            if (ex.GetType() == typeof(NoPoliciesException))
            {
                return "lbl_dialog_error_no_valid_policy_msg";
            }
            if (ex.GetType() == typeof(PolicyNotFoundException))
            {
                return "lbl_dialog_error_policy_not_found_msg";
            }
            if (ex.GetType() == typeof(NotRegisteredException))
            {
                return "lbl_dialog_error_not_registered_msg";
            }
            else
            {
                return "lbl_dialog_error_msg";
            }
        }
    }
}
