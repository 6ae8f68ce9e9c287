/*
 * Opens one SQLite database shared by every instance and exposes one lazily created, cached table
 * query per model type. The first constructor call opens the static connection from the given
 * platform and file name, then reads most table properties so their tables exist up front. Later
 * instances reuse that connection and ignore their own file name. Each property getter creates its
 * table on first access, caches the query in an instance field and returns it on later reads.
 * Nothing is thrown to callers: failures are recorded in Error (and, for getters, ErrorMessage),
 * and a failing property returns null.
 */
using System;
using MyTravelApp.Models;
using SQLite.Net;
using SQLite.Net.Interop;


namespace MyTravelApp.Data
{
	/// <summary>
	/// Neither construction nor property reads throw, so callers have to check Error, or a null
	/// property result, to detect that a table or the connection is unavailable.
	/// </summary>
	public class DataContext
	{
		/// <summary>
		/// Static, so it is shared by every DataContext instance regardless of the file name each
		/// was built with, and it is opened at most once unless opening fails.
		/// </summary>
		private static SQLiteConnection connection;
		/// <summary>
		/// Kept per instance and used to open the connection and to read native SQLite error text
		/// in the getters' catch blocks.
		/// </summary>
		private ISQLitePlatform platform;
		
		/// <summary>
		/// Cached queries, one per model type. They are per instance, so a new DataContext runs
		/// CreateTable again for each table on its first access even though the connection is
		/// shared.
		/// </summary>
		private TableQuery<Policy> policies;
		private TableQuery<User> users;
		private TableQuery<UserVaccination> userVaccinations;
		private TableQuery<Agency> agencies;
		private TableQuery<Unity> unities;
		private TableQuery<Product> products;
		private TableQuery<Event> events;
		private TableQuery<UnityProduct> unitiesproducts;
		private TableQuery<Warranty> warranties;
		private TableQuery<Insured> insureds;
		private TableQuery<Travel> travels;
		private TableQuery<AssistanceDossier> assistanceDossiers;
		private TableQuery<Location> locations;
		private TableQuery<CheckList> checkLists;
		private TableQuery<CheckListItem> checkListItems;
		private TableQuery<DocumentType> documentTypes;
		private TableQuery<Document> documents;
		private TableQuery<MedicalInfo> medicalInfos;
		private TableQuery<UserIceNumber> userIceNumbers;
		private TableQuery<Vaccination> vaccinations;

		/// <summary>
		/// Like the fields above, these stay null until their property is read successfully, so
		/// null means either never read or the last attempt failed.
		/// </summary>
		private TableQuery<Notification> notifications;
		private TableQuery<Nation> nations;
		private TableQuery<Embassy> embassies;
		private TableQuery<Currency> currencies;
		private TableQuery<EmergencyNumber> emergencyNumbers;
		private TableQuery<Privacy> privacies;
		private TableQuery<UsefulInfo> useFullInfos;
		private TableQuery<Transport> transports;
		private TableQuery<Hotel> hotels;
		private TableQuery<Excursion> excursions;

		/// <summary>
		/// Text of the most recent getter failure. A later failure overwrites it and a later
		/// success never clears it. The constructor's own catch does not set it.
		/// </summary>
		public string ErrorMessage { get; set; }
		/// <summary>
		/// Last exception caught by the constructor or any getter. Only the latest is kept, and it
		/// is not reset when a later call succeeds.
		/// </summary>
		public Exception Error { get; set; }

		/// <summary>
		/// If opening throws, connection stays null and the exception goes to Error. The next
		/// DataContext constructed then tries again, using its own file name.
		/// </summary>
		public DataContext (ISQLitePlatform platform, string fileName)
		{
			// Stored even when the shared connection already exists, so this instance's getters
			// read error text through their own platform object rather than the one that opened
			// the connection.
			this.platform = platform;
			try
			{
				// Only the instance that opens the connection runs the warm-up below. Later
				// instances skip it and create their tables lazily.
				if (connection == null)
				{
					// If this throws, none of the reads below run. Every getter on this instance
					// will then hit a null connection and record that NullReferenceException in
					// ErrorMessage.
					connection = new SQLiteConnection (this.platform, fileName);
					// Each read runs a getter for its side effect of creating the table and
					// caching its query; the locals themselves are never used. Warranties,
					// Vaccinations and Notifications are not read here, so those tables appear
					// only on first access.
					var p = Policies;
					
					// Getters catch their own exceptions, so one table failing to create does not
					// stop the reads after it. The failures still overwrite Error and ErrorMessage
					// one after another.
					var u = Users;
					var uv = UserVaccinations;
					
					var a = Agencies;
					var un = Unities;

					var pr = Products;
					var ev = Events;

					var unpr = UnitiesProducts;

					var ins = Insureds;
					var tr = Travels;

					var assist = AssistanceDossiers;
					var l = Locations;

					var clist = CheckLists;
					var clistitem = CheckListItems;

					var doc = Documents;
					var doctypes = DocumentTypes;


					var med = MedicalInfos;
					var userice = UserIceNumbers;

					var nat = Nations;
					var em = EmergencyNumbers;
					var emba = Embassies;
					var curr = Currencies;
					var priv = Privacies;
					var usef = UseFullInfos;
					var trans = Transports;
					var hot = Hotels;
					var exc = Excursions;

				}
			}
			catch (Exception ex)
			{
				// Reached mainly when opening the connection fails, since every getter read above
				// handles its own exceptions.
				this.Error = ex;
			}

		}

		/// <summary>
		/// Every property below follows this pattern. On first read it creates the table for the
		/// model type if it is missing and caches Table&lt;T&gt;(). On failure it records the error
		/// and returns null, leaving the field null so the next read retries.
		/// </summary>
		public TableQuery<Policy> Policies
		{
			get
			{
				// A failed attempt leaves the field null, so a persistent failure repeats
				// CreateTable and overwrites the error on every read.
				if (policies == null)
				{
					try
					{
						// CreateTable runs before Table<T>(), so a cached query never targets a
						// missing table. If either call throws, policies stays null.
						connection.CreateTable<Policy>();
						policies = connection.Table<Policy>();
					}
					catch (Exception ex)
					{
						// Reads the last SQLite error text from the shared connection, or the
						// exception's own message when the connection never opened. Because the
						// connection is shared, the text may belong to another instance's most
						// recent call.
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				// Null after a failure, so callers must check it before building a query.
				return policies;
			}
		}
		/// <summary>
		/// During warm-up this is read right after Policies. A failure there does not block it,
		/// because each getter handles its own exceptions.
		/// </summary>
		public TableQuery<User> Users
		{
			get
			{
				if (users == null)
				{
					try
					{
						connection.CreateTable<User>();
						users = connection.Table<User>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return users;
			}
		}
		/// <summary>
		/// UserVaccinations is created during warm-up, while Vaccinations waits for its first read.
		/// </summary>
		public TableQuery<UserVaccination> UserVaccinations
		{
			get
			{
				if (userVaccinations == null)
				{
					try
					{
						connection.CreateTable<UserVaccination>();
						userVaccinations = connection.Table<UserVaccination>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return userVaccinations;
			}
		}

		public TableQuery<Agency> Agencies
		{
			get
			{
				if (agencies == null)
				{
					try
					{
						connection.CreateTable<Agency>();
						agencies = connection.Table<Agency>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return agencies;
			}
		}
		public TableQuery<Unity> Unities
		{
			get
			{
				if (unities == null)
				{
					try
					{
						connection.CreateTable<Unity>();
						unities = connection.Table<Unity>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return unities;
			}
		}
        

		/// <summary>
		/// Warm-up reads Products before Events and UnitiesProducts, so those tables are created in
		/// that order on a new connection.
		/// </summary>
		public TableQuery<Product> Products
		{
			get
			{
				if (products == null)
				{
					try
					{
						connection.CreateTable<Product>();
						products = connection.Table<Product>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return products;
			}
		}

		public TableQuery<Event> Events
		{
			get
			{
				if (events == null)
				{
					try
					{
						connection.CreateTable<Event>();
						events = connection.Table<Event>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return events;
			}
		}
        

		/// <summary>
		/// Holds UnityProduct rows. Its backing field is spelled unitiesproducts.
		/// </summary>
		public TableQuery<UnityProduct> UnitiesProducts
		{
			get
			{
				if (unitiesproducts == null)
				{
					try
					{
						connection.CreateTable<UnityProduct>();
						unitiesproducts = connection.Table<UnityProduct>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return unitiesproducts;
			}
		}


		/// <summary>
		/// Not read by the constructor's warm-up, so its table first appears when this property is
		/// read on any instance.
		/// </summary>
		public TableQuery<Warranty> Warranties
		{
			get
			{
				if (warranties == null)
				{
					try
					{
						connection.CreateTable<Warranty>();
						warranties = connection.Table<Warranty>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return warranties;
			}
		}

		/// <summary>
		/// Read during warm-up, after UnitiesProducts; Warranties sits between them in the class
		/// but is skipped there.
		/// </summary>
		public TableQuery<Insured> Insureds
		{
			get
			{
				if (insureds == null)
				{
					try
					{
						connection.CreateTable<Insured>();
						insureds = connection.Table<Insured>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return insureds;
			}
		}

		public TableQuery<Travel> Travels
		{
			get
			{
				if (travels == null)
				{
					try
					{
						connection.CreateTable<Travel>();
						travels = connection.Table<Travel>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return travels;
			}
		}

		public TableQuery<AssistanceDossier> AssistanceDossiers
		{
			get
			{
				if (assistanceDossiers == null)
				{
					try
					{
						connection.CreateTable<AssistanceDossier>();
						assistanceDossiers = connection.Table<AssistanceDossier>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return assistanceDossiers;
			}
		}

		public TableQuery<Location> Locations
		{
			get
			{
				if (locations == null)
				{
					try
					{
						connection.CreateTable<Location>();
						locations = connection.Table<Location>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return locations;
			}
		}

		public TableQuery<CheckList> CheckLists
		{
			get
			{
				if (checkLists == null)
				{
					try
					{
						connection.CreateTable<CheckList>();
						checkLists = connection.Table<CheckList>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return checkLists;
			}
		}

		public TableQuery<CheckListItem> CheckListItems
		{
			get
			{
				if (checkListItems == null)
				{
					try
					{
						connection.CreateTable<CheckListItem>();
						checkListItems = connection.Table<CheckListItem>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return checkListItems;
			}
		}

		public TableQuery<DocumentType> DocumentTypes
		{
			get
			{
				if (documentTypes == null)
				{
					try
					{
						connection.CreateTable<DocumentType>();
						documentTypes = connection.Table<DocumentType>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return documentTypes;
			}
		}

		/// <summary>
		/// Warm-up reads Documents before DocumentTypes, the reverse of the order the properties
		/// are declared in.
		/// </summary>
		public TableQuery<Document> Documents
		{
			get
			{
				if (documents == null)
				{
					try
					{
						connection.CreateTable<Document>();
						documents = connection.Table<Document>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return documents;
			}
		}

		public TableQuery<MedicalInfo> MedicalInfos
		{
			get
			{
				if (medicalInfos == null)
				{
					try
					{
						connection.CreateTable<MedicalInfo>();
						medicalInfos = connection.Table<MedicalInfo>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return medicalInfos;
			}
		}

		public TableQuery<UserIceNumber> UserIceNumbers
		{
			get
			{
				if (userIceNumbers == null)
				{
					try
					{
						connection.CreateTable<UserIceNumber>();
						userIceNumbers = connection.Table<UserIceNumber>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return userIceNumbers;
			}
		}

        

		/// <summary>
		/// Skipped by the warm-up, so a fresh database lacks this table until the first read.
		/// </summary>
		public TableQuery<Vaccination> Vaccinations
		{
			get
			{
				if (vaccinations == null)
				{
					try
					{
						connection.CreateTable<Vaccination>();
						vaccinations = connection.Table<Vaccination>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return vaccinations;
			}
		}

		/// <summary>
		/// Skipped by the warm-up like Warranties and Vaccinations. The first read on any instance
		/// creates the table.
		/// </summary>
		public TableQuery<Notification> Notifications
		{
			get
			{
				if (notifications == null)
				{
					try
					{
						connection.CreateTable<Notification>();
						notifications = connection.Table<Notification>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return notifications;
			}
		}

		public TableQuery<Nation> Nations
		{
			get
			{
				if (nations == null)
				{
					try
					{
						connection.CreateTable<Nation>();
						nations = connection.Table<Nation>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return nations;
			}
		}

		public TableQuery<Embassy> Embassies
		{
			get
			{
				if (embassies == null)
				{
					try
					{
						connection.CreateTable<Embassy>();
						embassies = connection.Table<Embassy>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return embassies;
			}
		}

		public TableQuery<Currency> Currencies
		{
			get
			{
				if (currencies == null)
				{
					try
					{
						connection.CreateTable<Currency>();
						currencies = connection.Table<Currency>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return currencies;
			}
		}

		public TableQuery<EmergencyNumber> EmergencyNumbers
		{
			get
			{
				if (emergencyNumbers == null)
				{
					try
					{
						connection.CreateTable<EmergencyNumber>();
						emergencyNumbers = connection.Table<EmergencyNumber>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return emergencyNumbers;
			}
		}

		public TableQuery<Privacy> Privacies
		{
			get
			{
				if (privacies == null)
				{
					try
					{
						connection.CreateTable<Privacy>();
						privacies = connection.Table<Privacy>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return privacies;
			}
		}

		/// <summary>
		/// The property and field names differ in spelling from the UsefulInfo model type they
		/// query. Callers use this name.
		/// </summary>
		public TableQuery<UsefulInfo> UseFullInfos
		{
			get
			{
				if (useFullInfos == null)
				{
					try
					{
						connection.CreateTable<UsefulInfo>();
						useFullInfos = connection.Table<UsefulInfo>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return useFullInfos;
			}
		}

		public TableQuery<Transport> Transports
		{
			get
			{
				if (transports == null)
				{
					try
					{
						connection.CreateTable<Transport>();
						transports = connection.Table<Transport>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return transports;
			}
		}

		public TableQuery<Hotel> Hotels
		{
			get
			{
				if (hotels == null)
				{
					try
					{
						connection.CreateTable<Hotel>();
						hotels = connection.Table<Hotel>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return hotels;
			}
		}

		/// <summary>
		/// The last table the constructor reads; after it the warm-up is complete.
		/// </summary>
		public TableQuery<Excursion> Excursions
		{
			get
			{
				if (excursions == null)
				{
					try
					{
						connection.CreateTable<Excursion>();
						excursions = connection.Table<Excursion>();
					}
					catch (Exception ex)
					{
						ErrorMessage = connection == null ? ex.Message : platform.SQLiteApi.Errmsg16(connection.Handle);
						Error = ex;
					}
				}
				return excursions;
			}
		}
	}
}
