/*
 * Holds one Accept flag, which is false until it is set.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Privacy: BaseModel
    {
        #region Properties

        public bool Accept { get; set; }

        #endregion
    }
}
