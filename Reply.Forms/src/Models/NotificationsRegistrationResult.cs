/*
 * Result of a notification registration: a token, its expiry, an unregistration value and error
 * text.
 */
using System;

namespace Reply.Forms.Models {
	public class NotificationsRegistrationResult : BaseModel {
		public string Token { get; set; }
		public DateTime ExpirationDate { get; set; }
		public string Unregistered { get; set; }
		public string Error { get; set; }
	}
}
