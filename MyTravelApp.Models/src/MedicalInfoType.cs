/*
 * A lookup of medical information categories; MockSome supplies three fixed entries with Italian
 * descriptions.
 */
using System.Collections.Generic;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class MedicalInfoType : BaseModel
    {
        #region Static Methods

        /// <summary>
        /// Builds a fresh list on each call, with IDs 1 to 3 in order, so callers can change it
        /// without affecting later calls.
        /// </summary>
        public static List<MedicalInfoType> MockSome ()
        {
            var list = new List<MedicalInfoType> ();

            list.Add (new MedicalInfoType {
                ID = 1,
                Description = "Allergia",
            });

            list.Add (new MedicalInfoType {
                ID = 2,
                Description = "Medicinali",
            });

            list.Add (new MedicalInfoType {
                ID = 3,
                Description = "Gruppo sanguigno",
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
