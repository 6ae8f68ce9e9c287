/*
 * An excursion within a Travel, with start and arrival times and places, a voucher, contact fields
 * and a note. It is stored in SQLite under an auto-incremented ID and linked to its travel through
 * TravelID. The eleven-argument constructor sets every property, and Clone feeds it an existing
 * excursion's values to build an independent copy.
 */
using System;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Excursion : BaseModel
    {
        #region Constructor

        /// <summary>
        /// Both dates default to the current local time, so start and arrival are the same until
        /// they are changed.
        /// </summary>
        public Excursion ()
        {
            StartDate = DateTime.Now;
            ArrivalDate = DateTime.Now;
        }

        public Excursion (int id, DateTime startDate, string startPlace, DateTime arrivalDate,
                        string arrivalPlace, string voucherID, string phone, string email,
                        string url, string note, int travelId)
        {
            ID = id;
            StartDate = startDate;
            StartPlace = startPlace;
            ArrivalDate = arrivalDate;
            ArrivalPlace = arrivalPlace;
            VoucherID = voucherID;
            Phone = phone;
            Email = email;
            Url = url;
            Note = note;
            TravelID = travelId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// ID and TravelID are copied too, so the clone still refers to the same row and the same
        /// parent travel.
        /// </summary>
        public static Excursion Clone (Excursion excursion)
        {
            return new Excursion (excursion.ID, excursion.StartDate, excursion.StartPlace, excursion.ArrivalDate,
                                excursion.ArrivalPlace, excursion.VoucherID, excursion.Phone, excursion.Email,
                                excursion.Url, excursion.Note, excursion.TravelID);
        }

        #endregion

        #region Properties

        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public DateTime StartDate { get; set; }

        public string StartPlace { get; set; }

        public DateTime ArrivalDate { get; set; }

        public string ArrivalPlace { get; set; }

        public string VoucherID { get; set; }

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
