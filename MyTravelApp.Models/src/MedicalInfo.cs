/*
 * A medical entry with a description, an antidote, a note and a type description. It is stored in
 * SQLite under an auto-incremented ID and grouped by MedicalInfoTypeID. Clone copies all six
 * fields into a new instance.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class MedicalInfo : BaseModel
    {
        #region Constructors

        public MedicalInfo ()
        {
        }

        public MedicalInfo (int id, string description, string antidote, string note, string descriptionType, int medicalInfoTypeId)
        {
            ID = id;
            Description = description;
            Antidote = antidote;
            Note = note;
            DescriptionType = descriptionType;
            MedicalInfoTypeID = medicalInfoTypeId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// ID is copied, so the clone refers to the same row.
        /// </summary>
        public static MedicalInfo Clone (MedicalInfo medicalInfo)
        {
            return new MedicalInfo (medicalInfo.ID, medicalInfo.Description,
                                   medicalInfo.Antidote, medicalInfo.Note, medicalInfo.DescriptionType, medicalInfo.MedicalInfoTypeID);
        }

        #endregion

        #region Properties

        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        public string Description { get; set; }

        public string Antidote { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// Held as text next to MedicalInfoTypeID; nothing here keeps the two values in step.
        /// </summary>
        public string DescriptionType { get; set; }

        #endregion

        #region Foreign key

        /// <summary>
        /// Holds a MedicalInfoType ID as a plain int, with no ForeignKey attribute.
        /// </summary>
        public int MedicalInfoTypeID { get; set; }

        #endregion
    }
}
