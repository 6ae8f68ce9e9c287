/*
 * A personal document record with a number, institution, emission and expiration dates, a note and
 * a binary attachment. It is stored in SQLite under an auto-incremented ID and tied to a
 * DocumentType by DocumentTypeID. Clone passes every field through the nine-argument constructor
 * to build a new instance.
 */
using System;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Document : BaseModel
    {
        #region Constructor

        /// <summary>
        /// Both dates start at the current local time instead of DateTime.MinValue, so a fresh
        /// document never carries the default year-1 date.
        /// </summary>
        public Document ()
        {
            Emission = DateTime.Now;
            Expiration = DateTime.Now;
        }

        public Document (int id, string description, string number, string institution,
                        DateTime emission, DateTime expiration, string note, byte [] attachment, int documentTypeId)
        {
            ID = id;
            Description = description;
            Number = number;
            Institution = institution;
            Emission = emission;
            Expiration = expiration;
            Note = note;
            Attachment = attachment;
            DocumentTypeID = documentTypeId;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The Attachment array is passed by reference, so the clone and the source share one byte
        /// array and a change to its contents shows in both. Strings and DateTime values need no
        /// deeper copy.
        /// </summary>
        public static Document Clone (Document document)
        {
            return new Document (document.ID, document.Description, document.Number,
                                document.Institution, document.Emission, document.Expiration, document.Note,
                                document.Attachment, document.DocumentTypeID);
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// Descrizione.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Numero.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Ente.
        /// </summary>
        public string Institution { get; set; }

        /// <summary>
        /// Data emissione.
        /// </summary>
        public DateTime Emission { get; set; }

        /// <summary>
        /// Data scadenza.
        /// </summary>
        public DateTime Expiration { get; set; }

        /// <summary>
        /// Note.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Allegato.
        /// </summary>
        public byte [] Attachment { get; set; }

        #endregion

        #region Foreign keys

        /// <summary>
        /// Holds the ID of a DocumentType as a plain int, with no ForeignKey attribute.
        /// </summary>
        public int DocumentTypeID { get; set; }

        #endregion
    }
}
