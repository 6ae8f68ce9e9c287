/*
 * Maps the cod_ramo_unity and desc_ramo_unity XML elements onto the ID and Description strings.
 */
using System.Xml.Serialization;
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
	public class UnityProduct : BaseModel
	{
		[XmlElementAttribute("cod_ramo_unity")]
		public string ID { get; set; }

		[XmlElementAttribute("desc_ramo_unity")]
		public string Description { get; set; }
	}
}
