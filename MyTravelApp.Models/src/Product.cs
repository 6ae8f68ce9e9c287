/*
 * Maps a product read from XML, with description, remarks and an array of events, and builds a
 * sample product holding one mock event.
 */
using System.Xml.Serialization;
using SQLiteNetExtensions.Attributes;
using SQLite.Net.Attributes;
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
	public class Product : BaseModel
	{
		[XmlElement("IDProduct")]
		public string ID { get; set; }

		[XmlElement("ProductDescription")]
		public string Description { get; set; }

		/// <summary>
		/// Ignore is SQLite.Net's attribute, so the nested remark is left out of the table mapping
		/// while XML deserialization still fills it.
		/// </summary>
		[XmlElement("Remarks")]
		[Ignore]
		public Remark Remarks { get; set; }

		/// <summary>
		/// Eventi associati a questo prodotto
		/// </summary>
		[XmlArray("ProductEvents")]
		[XmlArrayItem("IDEvent", Type = typeof(Event))]
		[Ignore]
		public Event[] Events { get; set; }

		public Product()
		{
		}

		public static Product Mock()
		{
			var product = new Product();
			product.Description = "Mock product 1";
			product.ID = "1";
			product.Events = new[] {
				Event.Mock(),
			};
			return product;
		}
	}
}
