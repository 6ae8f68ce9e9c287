/*
 * An emergency phone number with a description, belonging to a Nation through NationID, which is
 * marked as a SQLite foreign key.
 */
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class EmergencyNumber : BaseModel
    {
        #region Properties

        public int ID { get; set; }

        public string Description { get; set; }

        public string Number { get; set; }
        #endregion

        #region Foreign key

        [ForeignKey (typeof (Nation))]
        public int NationID { get; set; }

        #endregion
    }
}
