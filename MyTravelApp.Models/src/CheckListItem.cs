/*
 * An entry of a CheckList, with a description, a note and a checked flag. It is stored in SQLite
 * and linked to its list by CheckListID. Clone goes through the five-argument constructor to copy
 * every field into a new instance.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class CheckListItem : BaseModel
    {
        #region Constructors

        public CheckListItem ()
        {
        }

        public CheckListItem (int id, string description, string note, bool checkd, int checklistId)
        {
            ID = id;
            Description = description;
            Note = note;
            Checked = checkd;
            CheckListID = checklistId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// ID is copied too, so the clone still refers to the same database row.
        /// </summary>
        public static CheckListItem Clone (CheckListItem checkListItem)
        {
            return new CheckListItem (checkListItem.ID, checkListItem.Description, checkListItem.Note, checkListItem.Checked, checkListItem.CheckListID);
        }

        #endregion

        #region Properties

        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public string Description { get; set; }

        public string Note { get; set; }

        public bool Checked { get; set; }

        #endregion

        #region Foreign key

        /// <summary>
        /// Foreign key holding the owning CheckList's ID.
        /// </summary>
        [ForeignKey (typeof (CheckList))]
        public int CheckListID { get; set; }

        #endregion
    }
}
