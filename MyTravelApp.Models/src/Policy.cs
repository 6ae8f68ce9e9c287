/*
 * An insurance policy read from XML rooted at polizza, carrying its agency, unity, insured people
 * and warranties as nested objects. SQLite stores only the scalar columns, because the nested
 * members are marked Ignore; Number is the primary key. FromXElement deserializes an element, Mock
 * builds a complete sample from the other models' Mock methods, and Clone copies only the scalar
 * fields.
 */
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    [XmlRoot ("polizza")]
    public class Policy : BaseModel
    {
        #region Static Methods

        public static Policy Mock ()
        {
            return new Policy {
                ID = "1",
                Number = "1",
                ExpiresOn = "12122099",
				Insured = new Insured[]{MyTravelApp.Models.Insured.Mock()},
				Warranties = new Warranty[]{Warranty.Mock()},
                ValidFrom = "12122013",
                Ends = "12122099",
                Starts = "12122013",
                State = "1",
                desc_ramo_prodotto = "Mock product branch 1",
                Unity = Unity.Mock()
            };
        }

        /// <summary>
        /// Deserializza XElement in Policy.
        /// </summary>
        /// <returns>Policy corrente.</returns>
        /// <param name="elem">XElement da deserializzare.</param>
        public static Policy FromXElement (XElement elem)
        {
            // Builds a new XmlSerializer on each call. The element must be named polizza or
            // Deserialize throws InvalidOperationException, and the nested arrays are filled from
            // the assicurati and garanzie elements.
            return ((Policy)(new XmlSerializer (typeof (Policy))).Deserialize (elem.CreateReader ()));
        }

        /// <summary>
        /// Agency, Unity, Logo, Insured and Warranties are not copied, so the clone has them all
        /// null.
        /// </summary>
        public static Policy Clone (Policy p)
        {
            return new Policy {
                ID = p.ID,
                Number = p.Number,
                ExpiresOn = p.ExpiresOn,
                ValidFrom = p.ValidFrom,
                Ends = p.Ends,
                Starts = p.Starts,
                State = p.State,
                ramo_prodotto = p.ramo_prodotto,
                desc_ramo_prodotto = p.desc_ramo_prodotto,
                ProductID = p.ProductID
            };
        }
        #endregion

        #region Properties

        /// <summary>
        /// ID comes from XML but is not the key; in SQLite, policies are told apart by Number.
        /// </summary>
        [XmlElement ("id")]
        public string ID { get; set; }

        [PrimaryKey]
        [XmlElement ("num_pol")]
        public string Number { get; set; }

        /// <summary>
        /// ProductID and Logo are excluded from XML, so they are only set in code, yet they are
        /// still stored as SQLite columns.
        /// </summary>
        [XmlIgnore]
        public string ProductID { get; set; }

        [XmlIgnore]
        public string Logo { get; set; }

        [Ignore]
        [XmlElement ("agenzia")]
        public Agency Agency { get; set; }

        [XmlElement ("stato")]
        public string State { get; set; }

        [XmlElement ("ramo_prodotto")]
        public string ramo_prodotto { get; set; }

        [XmlElement ("desc_ramo_prodotto")]
        public string desc_ramo_prodotto { get; set; }

        [Ignore]
        [XmlElement ("Unity")]
        public Unity Unity { get; set; }

        [XmlElement ("dt_effetto")]
        public string ValidFrom { get; set; }

        [XmlElement ("dt_scadenza")]
        public string ExpiresOn { get; set; }

        [XmlElement ("dt_inizio")]
        public string Starts { get; set; }

        [XmlElement ("dt_fine")]
        public string Ends { get; set; }

        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem names each child, so each assicurato
        /// child becomes one Insured.
        /// </summary>
        [Ignore]
        [XmlArray ("assicurati")]
        [XmlArrayItem ("assicurato", typeof (Insured))]
        public Insured [] Insured { get; set; }

        [Ignore]
        [XmlArray ("garanzie")]
        [XmlArrayItem ("garanzia", typeof (Warranty))]
        public Warranty [] Warranties { get; set; }
        #endregion
    }
}
