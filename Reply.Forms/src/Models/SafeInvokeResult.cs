/*
 * Generic holder that pairs a result value of type T with an Exception.
 */
using System;

namespace Reply.Forms.Models {
    public class SafeInvokeResult<T> : BaseModel {
        public T Result { get; set; }
        public Exception Error { get; set; }
	}
}
