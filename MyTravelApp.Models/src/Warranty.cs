/*
 * Maps a warranty from the codice, sequenza and nome XML elements, keeps an auto-incremented
 * SQLite ID, and defines a NotificationType enum whose values start at 1.
 */
using System.Xml.Serialization;
using SQLite.Net.Attributes;
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public enum NotificationType
    {
        DOSSIER = 1,
        COMMERCIAL_INFO = 2,
        EXPIRE_DOCUMENT = 3
    }

    public class Warranty : BaseModel
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        [XmlElement("codice")]
        public string Code { get; set; }

        [XmlElement("sequenza")]
        public string Sequence { get; set; }

        [XmlElement("nome")]
        public string Description { get; set; }

        /// <summary>
        /// XmlIgnore leaves PolicyNumber null after reading XML unless it is set afterwards, while
        /// SQLite still maps it as a column.
        /// </summary>
        [XmlIgnore]
        public string PolicyNumber { get; set; }

        public static Warranty Mock() {
            return new Warranty()
            {
                Code = "1",
                Description = "Mock warranty",
                Sequence = "Mock sequence"
            };
        }
    }
}
