/*
 * Stores a user's vaccination record in SQLite, with an auto-incremented ID, description, note and
 * three DateTime values, and offers a field-by-field copy.
 */
using System;
using Reply.Forms.Models;
using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
    public class UserVaccination : BaseModel
    {
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public string Description { get; set; }

        public DateTime Date { get; set; }

        public DateTime Expiration { get; set; }

        public DateTime Memo { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// All three dates start at the current local time rather than DateTime.MinValue; each
        /// DateTime.Now call is separate, so the values may differ by a few ticks.
        /// </summary>
        public UserVaccination()
        {
            Date = DateTime.Now;
            Expiration = DateTime.Now;
            Memo = DateTime.Now;
        }

        public UserVaccination(int id, string description, DateTime date, DateTime expiration, DateTime memo, string note)
        {
            ID = id;
            Description = description;
            Date = date;
            Expiration = expiration;
            Memo = memo;
            Note = note;
        }

        /// <summary>
        /// Copies every field, ID included; DateTime is a value type, so the copy's dates change
        /// independently.
        /// </summary>
        public static UserVaccination Clone(UserVaccination userVaccination)
        {
            return new UserVaccination(userVaccination.ID, userVaccination.Description, userVaccination.Date, userVaccination.Expiration, userVaccination.Memo, userVaccination.Note);
        }
    }
}
