// Stand-in for SQLite.Net-PCL (SQLite.Net, SQLite.Net.Interop, SQLite.Net.Attributes, the Android platform):
// only the members the code calls, handed on to sqlite-net-pcl.
// PrimaryKey and AutoIncrement are not declared here: sqlite-net-pcl knows them only by their exact
// type, so the models project aliases SQLite.PrimaryKeyAttribute and SQLite.AutoIncrementAttribute.

namespace SQLite.Net.Interop
{
	public interface ISQLiteApi
	{
		string Errmsg16 (SQLitePCL.sqlite3 db);
	}

	public interface ISQLitePlatform
	{
		ISQLiteApi SQLiteApi { get; }
	}

	public class SQLiteApi : ISQLiteApi
	{
		public string Errmsg16 (SQLitePCL.sqlite3 db) => SQLite.SQLite3.GetErrmsg (db);
	}
}

namespace SQLite.Net.Platform.XamarinAndroid
{
	public class SQLitePlatformAndroid : Interop.ISQLitePlatform
	{
		public Interop.ISQLiteApi SQLiteApi { get; } = new Interop.SQLiteApi ();
	}
}

namespace SQLite.Net
{
	public class SQLiteConnection : SQLite.SQLiteConnection
	{
		public SQLiteConnection (Interop.ISQLitePlatform platform, string databasePath) : base (databasePath) { }

		public new TableQuery<T> Table<T> () where T : new() => new TableQuery<T> (this);
	}

	public class TableQuery<T> : SQLite.TableQuery<T>
	{
		public TableQuery (SQLite.SQLiteConnection conn) : base (conn) { }
	}
}

namespace SQLite.Net.Attributes
{
	public class IgnoreAttribute : SQLite.IgnoreAttribute { }
}
