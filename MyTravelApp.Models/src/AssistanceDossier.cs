/*
 * Represents an assistance dossier read from XML under a unity root element, and stored in SQLite
 * keyed by the dossier file ID. FromXElement turns a parsed element into an instance. Mock builds
 * one from an AssistanceRequest: it copies the customer's name, the event date and the policy, and
 * fills both IDs with random numbers.
 */
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
    [XmlRoot ("unity")]
    public class AssistanceDossier : BaseModel
    {
        [XmlElement ("IDFile")]
        [PrimaryKey]
        public string File { get; set; }

        [XmlElement ("IDEndCustomer")]
        public string IDCustomer { get; set; }

        [XmlElement ("EndCustomerName")]
        public string CustomerName { get; set; }

        [XmlElement ("EndCustomerSurname")]
        public string CustomerSurname { get; set; }

        [XmlElement ("CreationDate")]
        public string Date { get; set; }

        [XmlElement ("PolicyNumber")]
        public string Policy { get; set; }

        /// <summary>
        /// Shared by every Mock call, so successive mocks draw their values from one sequence.
        /// </summary>
        static readonly System.Random random = new System.Random ();

        /// <summary>
        /// File and IDCustomer come from separate Next calls, each a non-negative int turned into
        /// text. Date is the event DateTime formatted by ToString with the current culture.
        /// </summary>
        public static AssistanceDossier Mock (AssistanceRequest assistanceRequest)
        {
            return new AssistanceDossier {
                CustomerName = assistanceRequest.Name,
                CustomerSurname = assistanceRequest.Surname,
                IDCustomer = random.Next ().ToString (),
                Date = assistanceRequest.Event.ToString (),
                File = random.Next ().ToString (),
                Policy = assistanceRequest.Policy,
            };
        }

        /// <summary>
        /// Deserializza XElement in AssistanceDossier.
        /// </summary>
        /// <returns>AssistanceDossier corrente.</returns>
        /// <param name="elem">XElement da deserializzare.</param>
        public static AssistanceDossier FromXElement (XElement elem)
        {
            // Builds a new XmlSerializer on each call. The element must be named unity to match
            // XmlRoot, or Deserialize throws InvalidOperationException.
            return ((AssistanceDossier)(new XmlSerializer (typeof (AssistanceDossier))).Deserialize (elem.CreateReader ()));
        }
    }
}
