/*
 * Wraps the Unity_Product XML element; the SQLite mapping skips it.
 */
using System.Xml.Serialization;
using SQLite.Net.Attributes;
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
	public class Remark : BaseModel
	{
		[XmlElement("Unity_Product")]
		[Ignore]
		public UnityProduct UnityProduct { get; set; }
	}
}
