/*
 * Stores a user's entry with description, number and note in SQLite, where the ID is assigned by
 * auto-increment on insert.
 */
using Reply.Forms.Models;
using SQLite.Net.Attributes;

namespace MyTravelApp.Models
{
	public class UserIceNumber : BaseModel
	{
		[PrimaryKey]
		[AutoIncrement]
		public int ID { get; set; }

		public string Description { get; set; }

		public string Number { get; set; }

		public string Note { get; set; }

		public UserIceNumber() { }

		public UserIceNumber(int id, string description, string number, string note)
		{
			ID = id;
			Description = description;
			Number = number;
			Note = note;
		}

		/// <summary>
		/// Copies all four fields, ID included, into a new instance; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public static UserIceNumber Clone(UserIceNumber userIceNumber)
		{
			return new UserIceNumber(userIceNumber.ID, userIceNumber.Description, userIceNumber.Number, userIceNumber.Note);
		}
	}
}
