/*
 * A lookup pair of ID and description for kinds of document; MockSome returns two fixed sample
 * entries.
 */
using System.Collections.Generic;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class DocumentType : BaseModel
    {
        #region Static Methods

        /// <summary>
        /// Returns a new list on each call, with IDs 1 and 2, so a caller can modify it without
        /// affecting later calls.
        /// </summary>
        public static List<DocumentType> MockSome ()
        {
            var list = new List<DocumentType> ();

            list.Add (new DocumentType {
                ID = 1,
                Description = "Mock document 1",
            });

            list.Add (new DocumentType {
                ID = 2,
                Description = "Mock document 2",
            });

			return list;
        }

        #endregion

        #region Properties

        public int ID { get; set; }

        public string Description { get; set; }

        #endregion
    }
}
