/*
 * A person covered by a policy, read from the assicurato elements inside a Policy and stored in
 * SQLite under a local auto-incremented ID. PolicyNumber is excluded from XML.
 */
using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

using System.Xml.Serialization;

namespace MyTravelApp.Models
{
    public class Insured : BaseModel
    {
        /// <summary>
        /// Fixed sample that Policy.Mock places in its Insured array.
        /// </summary>
        public static Insured Mock ()
        {
            return new Insured {
                DateOfBirth = "12121989",
                Name = "Mock",
                Surname = "Insured 1",
                Years = "25"
            };
        }
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }

        [XmlElement ("assicurato_cognome")]
        public string Surname { get; set; }

        [XmlElement ("assicurato_nome")]
        public string Name { get; set; }

        /// <summary>
        /// The date of birth and the age are kept as the strings the XML carries, so nothing is
        /// parsed here.
        /// </summary>
        [XmlElement ("dt_nascita")]
        public string DateOfBirth { get; set; }

        [XmlElement ("anni")]
        public string Years { get; set; }

        [XmlElement ("default")]
        public string Default { get; set; }

        [XmlIgnore]
        public string PolicyNumber { get; set; }
    }
}
