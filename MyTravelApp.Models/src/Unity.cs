/*
 * Holds one product from the Product XML element; Mock nests Product.Mock for sample data.
 */
using System.Xml.Serialization;
using Reply.Forms.Models;

namespace MyTravelApp.Models
{
	public class Unity : BaseModel
	{
		[XmlElement("Product")]
		public Product Product { get; set; }

		public static Unity Mock()
		{
			return new Unity()
			{
				Product = Product.Mock()
			};
		}
	}
}
