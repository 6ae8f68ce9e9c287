/*
 * An assistance event read from XML, where the type is named IDEvent. Its id attribute fills
 * IDEvento and its child elements fill the other text fields. Mock returns a fixed sample.
 */
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
    [XmlType ("IDEvent")]
    public class Event : BaseModel
    {
        public static Event Mock ()
        {
            return new Event {
                IDEvento = "1",
                Button = "Mock button",
                FyleType = "Mock file type",
                FyleTypeEvent = "Mock file type event",
                Name = "Mock event",
                Remark = "Mock remark"
            };
        }

        #region Properties

        /// <summary>
        /// A local auto-incremented SQLite key, kept separate from the IDEvento text that comes
        /// from XML.
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }

        [XmlAttribute ("id")]
        public string IDEvento { get; set; }

        [XmlElement ("Event")]
        public string Name { get; set; }

        [XmlElement ("FyleType")]
        public string FyleType { get; set; }

        [XmlElement ("FyleTypeEvent")]
        public string FyleTypeEvent { get; set; }

        [XmlElement ("Remark")]
        public string Remark { get; set; }

        [XmlElement ("Button")]
        public string Button { get; set; }

        /// <summary>
        /// Excluded from XML, so it is only ever set in code after deserializing.
        /// </summary>
        [XmlIgnore ()]
        public string PolicyNumber { get; set; }

        #endregion
    }
}
