/*
 * Base for stored models: three change flags that SQLite.Net leaves out of the table, plus a
 * persisted LastUpdate.
 */
using SQLite.Net.Attributes;
using System;

namespace Reply.Forms.Models {
	public class BaseModel {

		[IgnoreAttribute]
		public bool Modified { get; set; }

		[IgnoreAttribute]
		public bool Deleted { get; set; }

		[IgnoreAttribute]
		public bool New { get; set; }

		public DateTime LastUpdate { get; set; }
	}
}
