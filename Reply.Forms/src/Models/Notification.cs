/*
 * Notification record holding a title, message and received time, set through properties or
 * through the three-argument constructor.
 */
using System;

namespace Reply.Forms.Models {
	public class Notification : BaseModel {
		public string Title { get; set; }
		public string Message { get; set; }
		public DateTime Received { get; set; }

		public Notification() { }

		public Notification(string title, string message, DateTime received) {
			this.Title = title;
			this.Message = message;
			this.Received = received;
		}
	}
}
