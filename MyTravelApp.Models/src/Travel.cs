/*
 * A trip stored in SQLite under an auto-incremented ID, which checklists, excursions, hotels,
 * locations and transports reference through TravelID. Clone copies its three fields.
 */
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Travel : BaseModel
    {
        #region Static Methods

        public static Travel Clone (Travel travel)
        {
            return new Travel { ID = travel.ID, Description = travel.Description, NazioneID = travel.NazioneID };
        }
        #endregion

        #region Properties

        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public string Description { get; set; }

        #endregion

        #region Foreign key

        /// <summary>
        /// Holds a nation ID as a plain int, with no ForeignKey attribute.
        /// </summary>
        public int NazioneID { get; set; }
        #endregion
    }
}
