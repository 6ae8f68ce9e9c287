/*
 * The app user's profile, stored in SQLite keyed by Email, with a few fields mapped to the same
 * XML element names that Insured uses.
 */
using System;
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
    public class User : BaseModel
    {
        #region Properties

        public int ID { get; set; }

        public bool AcceptsMarketingAgreement { get; set; }

        [XmlElement ("assicurato_cognome")]
        public string Surname { get; set; }

        [XmlElement ("assicurato_nome")]
        public string Name { get; set; }

        public string Gender { get; set; }

        /// <summary>
        /// BirthDay is a DateTime, while DateOfBirth is a string read from XML; the two are
        /// separate fields.
        /// </summary>
        public DateTime BirthDay { get; set; }

        [PrimaryKey]
        public string Email { get; set; }

        [XmlElement ("dt_nascita")]
        public string DateOfBirth { get; set; }
        
        /// <summary>
        /// Unlike in Insured, Years is a short here, so the anni text must parse as an integer when
        /// it is deserialized from XML.
        /// </summary>
        [XmlElement ("anni")]
        public short Years { get; set; }

        [XmlElement ("default")]
        public string Default { get; set; }

        public string Device { get; set; }

        public string PhoneNumber { get; set; }

        public string Imei { get; set; }

        public string Token { get; set; }

        public DateTime? NotificationExpirationDate { get; set; }
        #endregion
    }
}
