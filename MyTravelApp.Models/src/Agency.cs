/*
 * Holds an agency's code, name and logo as read from XML; the Ignore attribute keeps the logo out
 * of SQLite storage.
 */
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
    public class Agency : BaseModel
    {
        [XmlElement ("agenzia_codice")]
        public string ID { get; set; }

        [XmlElement ("agenzia_nome")]
        public string Name { get; set; }

        [Ignore]
        [XmlElement ("agenzia_logo")]
        public LogoAgency Logo { get; set; }
    }
}
