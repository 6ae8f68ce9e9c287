/*
 * A nation reference with only an ID and a description, which other models point to through
 * NationID.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Nation : BaseModel
    {
        #region Properties

        public int ID { get; set; }

        public string Description { get; set; }
        #endregion
    }
}
