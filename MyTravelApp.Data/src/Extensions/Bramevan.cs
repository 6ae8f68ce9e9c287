/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
using Reply.Forms.Models;
using SQLite.Net;

namespace MyTravelApp.Data.Extensions
{
	class Bramevan
	{
		public Bramevan()
		{
		}
	}
}
