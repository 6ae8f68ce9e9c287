/*
 * A named checklist row that belongs to a Travel through TravelID and is stored in SQLite with an
 * auto-incremented key. Clone copies its three fields into a new, separate instance.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class CheckList : BaseModel
    {
        #region Constructors

        public CheckList ()
        {
        }

        public CheckList (int id, string description, int travelId)
        {
            ID = id;
            Description = description;
            TravelID = travelId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The copy keeps ID and TravelID, so it still refers to the same row and the same parent
        /// travel.
        /// </summary>
        public static CheckList Clone (CheckList checkList)
        {
            return new CheckList (checkList.ID, checkList.Description, checkList.TravelID);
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
        /// Ties the row to Travel for the SQLite extension relationships; each CheckListItem points
        /// back here through CheckListID.
        /// </summary>
        [ForeignKey (typeof (Travel))]
        public int TravelID { get; set; }

        #endregion
    }
}
