/*
 * An agency logo as read from XML: a file extension and the logo data, both kept as strings.
 */
using System.Xml.Serialization;

using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public class LogoAgency : BaseModel
    {
        [XmlElement ("agenzia_logo_ext")]
        public string Ext { get; set; }

        [XmlElement ("agenzia_logo_bytes")]
        public string Bytes { get; set; }
    }
}
