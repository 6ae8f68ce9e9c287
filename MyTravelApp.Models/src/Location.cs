/*
 * A stay location within a Travel, with a hotel name given as text, an address, contact fields and
 * a note. It is stored in SQLite under an auto-incremented ID. Clone rebuilds it through the
 * nine-argument constructor.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Location : BaseModel
    {
        #region Constructors

        /// <summary>
        /// Leaves every property at its default value; unlike Hotel, no field is preset.
        /// </summary>
        public Location ()
        {
        }

        public Location (int id, string description, string hotel, string address, string phone,
                        string email, string url, string note, int travelId)
        {
            ID = id;
            Description = description;
            Hotel = hotel;
            Address = address;
            Phone = phone;
            Email = email;
            Url = url;
            Note = note;
            TravelID = travelId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Copies ID and TravelID, so the clone still names the same row and the same travel.
        /// </summary>
        public static Location Clone (Location location)
        {
            return new Location (location.ID, location.Description, location.Hotel,
                                location.Address, location.Phone, location.Email, location.Url, location.Note, location.TravelID);
        }

        #endregion

        #region Properties

        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Plain text, not a link to a Hotel row.
        /// </summary>
        public string Hotel { get; set; }

        public string Address { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Url { get; set; }

        public string Note { get; set; }

        #endregion

        #region Foreign key

        /// <summary>
        /// Foreign key holding the parent Travel's ID.
        /// </summary>
        [ForeignKey (typeof (Travel))]
        public int TravelID { get; set; }

        #endregion
    }
}
