/*
 * A hotel stay within a Travel, with check-in and check-out times, contact fields and a note. It
 * is stored in SQLite under an auto-incremented ID. Clone copies all ten properties into a new
 * instance through the full constructor.
 */
using System;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Hotel : BaseModel
    {
        #region Constructors

        /// <summary>
        /// Check-in and check-out both start at the current local time, so a new stay has zero
        /// length until it is edited.
        /// </summary>
        public Hotel ()
        {
            CheckIn = DateTime.Now;
            CheckOut = DateTime.Now;
        }

        public Hotel (int id, DateTime checkIn, DateTime checkOut, string name, string address, string phone,
                        string email, string url, string note, int travelId)
        {
            ID = id;
            CheckIn = checkIn;
            CheckOut = checkOut;
            Name = name;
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
        /// The copy keeps ID and TravelID, so it names the same row and the same parent travel.
        /// </summary>
        public static Hotel Clone (Hotel hotel)
        {
            return new Hotel (hotel.ID, hotel.CheckIn, hotel.CheckOut, hotel.Name, hotel.Address, hotel.Phone,
                            hotel.Email, hotel.Url, hotel.Note, hotel.TravelID);
        }

        #endregion

        #region Properties

        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }

        public DateTime CheckIn { get; set; }

        public DateTime CheckOut { get; set; }

        public string Name { get; set; }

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
