/*
 * Gives each business class its own DataContext over the platform SQLite file data.sqlite3, opened
 * in the constructor.
 */
using MyTravelApp.Data;
using Reply.Forms.Services;

namespace MyTravelApp.Business
{
	public class BusinessBase
	{

		public DataContext DataContext
		{
			get;
			set;
		}

		public BusinessBase()
		{
			DataContext = new DataContext(new SQLiteService().GetPlatform(), new OSService().GetDocumentsPath("data.sqlite3"));
		}
	}
}
