using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Business.Exceptions;
using MyTravelApp.Data;
using MyTravelApp.Models;
using MyTravelApp.Services.Exceptions;
using Xunit;

namespace MyTravelApp.Tests
{
	// The business classes on the app's SQLite file (one connection for the whole run) and the stand-in server.
	[Collection("InsurerServices")]
	public class BusinessTests
	{
		/// <summary>
		/// The caller picks the email. The tests pass a new Guid-based address, so each call names
		/// a different user.
		/// </summary>
		static User NewUser(string email) =>
			new User { Email = email, Surname = "Rossi", Name = "Mario", BirthDay = new DateTime(1980, 5, 17), Gender = "M", Device = "ANDROID" };

		static Policy PolicyOf(string number) => new Policy { Number = number, Insured = new[] { new Insured { Surname = "Rossi", Name = "Mario" } } };

		[Fact]
		public async Task UserRegistersOnceAndAcceptsPrivacy()
		{
			var users = new UserBusiness();
			// Users are cleared first, so GetExisting has no user to find and reports a
			// NotRegisteredException in Error.
			await users.DataContext.Users.DeleteAllAsync();
			Assert.IsType<NotRegisteredException>((await users.GetExisting()).Error);

			var email = Guid.NewGuid() + "@example.org";
			var user = (await users.RegisterOrGetExisting(NewUser(email))).Result;
			Assert.True(user.ID >= 1);
			// Registering the same email again with a different name returns the stored user: the
			// ID is the same and the name is still "Mario", not "Luca".
			var again = (await users.RegisterOrGetExisting(new User { Email = email, Name = "Luca" })).Result;
			Assert.Equal((user.ID, "Mario"), (again.ID, again.Name));
			Assert.Equal(email, (await users.GetExisting()).Result.Email);

			await users.AddPrivacy();
			Assert.True((await users.GetPrivacy()).Result.Accept);
		}

		[Fact]
		public async Task PolicyIsStoredWithItsRowsAndRemovedWithThem()
		{
			var policies = new PolicyBusiness();
			// The loop after this removes any "1000123" left by earlier runs, so Assert.Single
			// later sees exactly one.
			await new UserBusiness().RegisterOrGetExisting(NewUser(Guid.NewGuid() + "@example.org"));
			foreach (var old in policies.DataContext.Policies.Where(x => x.Number == "1000123").ToList())
				await policies.RemovePolicyAsync(old);
			// A number the service doesn't know comes back as an ErrorKey, not as a thrown
			// exception.
			Assert.Equal("lbl_dialog_error_policy_not_found_msg", (await policies.RegisterPolicy(PolicyOf("TRV-999"))).ErrorKey);

			var policy = (await policies.RegisterPolicy(PolicyOf("1000123"))).Result;
			Assert.Equal("2", Assert.Single((await policies.GetPolicies()).Result, x => x.Number == "1000123").ProductID);
			Assert.Equal(new[] { "Mario", "Anna" }, (await policies.GetInsuredByPolicy("1000123")).Result.Select(x => x.Name));
			Assert.Equal(new[] { "ASS01", "BAG01" }, (await policies.GetWarrantiesByPolicy("1000123")).Result.Select(x => x.Code));
			// The event IDs are compared in the order they are returned: "4", "F", "1".
			Assert.Equal(new[] { "4", "F", "1" }, (await policies.GetEventsByPolicy("1000123")).Result.Select(x => x.IDEvento));

			await policies.RemovePolicyAsync(policy);
			Assert.DoesNotContain((await policies.GetPolicies()).Result, x => x.Number == "1000123");
			// After removal, insured persons and warranties report an empty lookup as a typed
			// Error. Events instead return an empty Result.
			Assert.IsType<NoInsuredException>((await policies.GetInsuredByPolicy("1000123")).Error);
			Assert.IsType<NoWarrantyException>((await policies.GetWarrantiesByPolicy("1000123")).Error);
			Assert.Empty((await policies.GetEventsByPolicy("1000123")).Result);

			// A policy with no insured persons stored is removed as well.
			var bare = await policies.DataContext.Policies.AddAsync(new Policy { Number = "TRV-000" });
			await policies.RemovePolicyAsync(bare);
			Assert.DoesNotContain(policies.DataContext.Policies.ToList(), x => x.Number == "TRV-000");
		}

		[Fact]
		public async Task TravelIsRemovedWithItsCheckListsAndItems()
		{
			var travels = new MyTravelsBusiness();
			var travel = await travels.AddTravel(new Travel { Description = "Tokyo", NazioneID = 3 });
			// Each checklist and item is created with ID 0. The returned object carries the stored
			// ID, which the later calls use as parent key.
			var list = await travels.AddCheckList(new CheckList(0, "Valigia", travel.ID));
			var item = await travels.AddCheckListItem(new CheckListItem(0, "Passaporto", "", false, list.ID));
			var other = await travels.AddCheckList(new CheckList(0, "Documenti", travel.ID));
			list.Description = "Bagaglio";
			item.Checked = true;
			await travels.UpdateCheckList(list);
			await travels.UpdateCheckListItem(item);
			// Removing the second checklist leaves only the edited one, so Assert.Single can check
			// its new description.
			await travels.RemoveCheckListAsync(other);
			Assert.Equal("Bagaglio", Assert.Single(await travels.GetCheckLists(travel.ID)).Description);
			Assert.True(Assert.Single(await travels.GetCheckListItems(list.ID)).Checked);
			await travels.RemoveCheckListItemAsync(item);
			Assert.Empty(await travels.GetCheckListItems(list.ID));

			// A fresh item is added just before the travel is removed, to show that removing a
			// travel clears its checklists' items too.
			await travels.AddCheckListItem(new CheckListItem(0, "Biglietti", "", false, list.ID));
			Assert.Contains(await travels.GetTravels(), x => x.ID == travel.ID);
			await travels.RemoveTravelAsync(travel);
			Assert.DoesNotContain(await travels.GetTravels(), x => x.ID == travel.ID);
			Assert.Empty(await travels.GetCheckLists(travel.ID));
			Assert.Empty(await travels.GetCheckListItems(list.ID));
		}

		[Fact]
		public async Task HotelsExcursionsAndTransportsAreAddedUpdatedRemoved()
		{
			var travels = new MyTravelsBusiness();
			// Only the travel's ID is kept. Hotel, excursion and transport each point to it
			// through TravelID, and the getters filter on it.
			var id = (await travels.AddTravel(new Travel { Description = "Parigi", NazioneID = 2 })).ID;
			var hotel = await travels.AddHotel(new Hotel { Name = "Hotel Roma", TravelID = id });
			var excursion = await travels.AddExcursion(new Excursion { StartPlace = "Parigi", TravelID = id });
			var transport = await travels.AddTransport(new Transport { StartPlace = "Orly", TravelID = id });
			hotel.Name = "Hotel Milano";
			excursion.StartPlace = "Versailles";
			transport.StartPlace = "Roissy";
			await travels.UpdateHotelAsync(hotel);
			await travels.UpdateExcursionAsync(excursion);
			await travels.UpdateTransportAsync(transport);
			Assert.Equal("Hotel Milano", Assert.Single(await travels.GetHotels(id)).Name);
			Assert.Equal("Versailles", Assert.Single(await travels.GetExcursions(id)).StartPlace);
			Assert.Equal("Roissy", Assert.Single(await travels.GetTransport(id)).StartPlace);

			await travels.RemoveHotelAsync(hotel);
			await travels.RemoveExcursionAsync(excursion);
			await travels.RemoveTransportAsync(transport);
			Assert.Empty(await travels.GetHotels(id));
			Assert.Empty(await travels.GetExcursions(id));
			Assert.Empty(await travels.GetTransport(id));
		}

		[Fact]
		public async Task NationsAreStoredKeptWhenNotModifiedAndServedWhenTheServerIsDown()
		{
			var travels = new MyTravelsBusiness();
			var nations = travels.DataContext.Nations;
			// With the table empty, the first GetNations must fetch from the service. It gets 5
			// nations and stores them in the same order.
			await nations.DeleteAllAsync();
			var first = (await travels.GetNations()).Result;
			Assert.Equal(5, first.Count);
			Assert.Equal(first.Select(x => x.ID), nations.ToList().Select(x => x.ID));

			// Rows of an older version are replaced; a row the server doesn't have, at its version, is kept.
			await nations.DeleteAllAsync();
			// Row 99 carries an older LastUpdate than the service's rows. After the next
			// GetNations, the stored IDs equal the service's five again, so the row was dropped.
			await nations.AddAsync(new Nation { ID = 99, Description = "Atlantide", LastUpdate = new DateTime(2000, 1, 1) });
			await travels.GetNations();
			Assert.Equal(first.Select(x => x.ID), nations.ToList().Select(x => x.ID));
			// Stored again at the service's own LastUpdate, row 99 is kept and comes back in the
			// result.
			await nations.AddAsync(new Nation { ID = 99, Description = "Atlantide", LastUpdate = first[0].LastUpdate });
			Assert.Contains((await travels.GetNations()).Result, x => x.ID == 99);

			var url = Configuration.Get().AreaPersonaleUrl;
			// Port 0 asks the system for a free port. The listener is stopped once the port is
			// known, so nothing answers at the address set below.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Configuration.Get().AreaPersonaleUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/AreaPersonaleProxy.svc";
			listener.Stop();
			try
			{
				// With the service unreachable, GetNations still answers from the table: the 5
				// stored nations plus row 99 give 6.
				Assert.Equal(6, (await travels.GetNations()).Result.Count);
			}
			finally
			{
				Configuration.Get().AreaPersonaleUrl = url;
				await nations.DeleteAllAsync();
			}
		}

		[Fact]
		public async Task ReferenceListsComeThroughTheCacheTwiceWithoutDuplicates()
		{
			var travels = new MyTravelsBusiness();
			// The second pass is served through the cache. Equal lists and Single matches on both
			// passes show no rows were duplicated.
			for (var i = 0; i < 2; i++)
			{
				Assert.Equal(new[] { 30, 31 }, (await travels.GetEmbassies()).Result.Where(x => x.NationID == 3).Select(x => x.ID));
				Assert.Equal(1.0825m, (await travels.GetCurrencies()).Result.Single(x => x.ID == "USD").ChangeRate);
				Assert.Single((await travels.GetVaccinations()).Result, x => x.NationID == 5 && x.Description == "Febbre gialla");
				Assert.Single((await travels.GetEmergencyNumbers()).Result, x => x.Number == "911");
			}
			Assert.Equal("Asia", (await travels.GetUsefulInfo(3)).Result.Continent);
		}

		[Fact]
		public async Task DocumentsExpireWithinThirtyDaysAndFiledTypesAreLeftOut()
		{
			var area = new PrivateAreaBusiness();
			// Existing documents are removed first, so only the two added below take part in the
			// expiry checks.
			foreach (var old in await area.GetDocuments())
				await area.RemoveDocument(old);
			var soon = await area.AddDocument(new Document { Description = "Passaporto", DocumentTypeID = 2, Expiration = DateTime.Now.AddDays(10) });
			var later = await area.AddDocument(new Document { Description = "Patente", DocumentTypeID = 3, Expiration = DateTime.Now.AddDays(60) });
			// Only the document due in 10 days falls within 30 days; the one due in 60 days does
			// not.
			Assert.Equal(new[] { soon.ID }, (await area.ExpireDocuments()).Select(x => x.ID));
			// Types 2 and 3, already used by the stored documents, are left out of the user's
			// choices, which leaves 1 and 4.
			Assert.Equal(new[] { 1, 4 }, (await area.GetUserDocumentTypes()).Result.Select(x => x.ID));
			// Called twice, yet the table holds types 1 to 4 once each. The second fetch doesn't
			// add duplicate rows.
			await area.GetAllDocumentTypes();
			Assert.Equal(new[] { 1, 2, 3, 4 }, (await area.GetAllDocumentTypes()).Result.Select(x => x.ID));
			Assert.Equal(new[] { 1, 2, 3, 4 }, area.DataContext.DocumentTypes.ToList().Select(x => x.ID));

			// A date already past also counts as expiring, so both documents are now returned.
			later.Expiration = DateTime.Now.AddDays(-1);
			await area.UpdateDocument(later);
			Assert.Equal(2, (await area.ExpireDocuments()).Count);
			await area.RemoveDocument(soon);
			await area.RemoveDocument(later);
			Assert.Empty(await area.GetDocuments());
		}

		[Fact]
		public async Task MedicalInfoVaccinationsAndIceNumbersAreAddedUpdatedRemoved()
		{
			var area = new PrivateAreaBusiness();
			// The first medical type is used. The check below expects its description, "Allergia",
			// to be stored as the record's DescriptionType.
			var type = (await area.GetAllMedicalInfoTypes()).Result.First();
			var info = await area.AddMedicalInfo(new MedicalInfo(0, "Penicillina", "", "", type.Description, type.ID));
			var vaccination = await area.AddMyVaccination(new UserVaccination { Description = "Tetano" });
			var ice = await area.AddUserIceNumber(new UserIceNumber(0, "Mamma", "+39 333 0000000", ""));
			info.Note = "grave";
			vaccination.Note = "richiamo";
			ice.Number = "+39 333 1111111";
			await area.UpdateMedicalInfo(info);
			await area.UpdateMyVaccination(vaccination);
			await area.UpdateUserIceNumber(ice);
			Assert.Equal(("grave", "Allergia"), (await area.GetMedicalInfo()).Where(x => x.ID == info.ID).Select(x => (x.Note, x.DescriptionType)).Single());
			Assert.Equal("richiamo", (await area.GetMyVaccinations()).Single(x => x.ID == vaccination.ID).Note);
			Assert.Equal("+39 333 1111111", (await area.GetUserIceNumbers()).Single(x => x.ID == ice.ID).Number);

			await area.RemoveMedicalInfo(info);
			await area.RemoveMyVaccination(vaccination);
			await area.RemoveUserIceNumber(ice);
			Assert.DoesNotContain(await area.GetMedicalInfo(), x => x.ID == info.ID);
			Assert.DoesNotContain(await area.GetMyVaccinations(), x => x.ID == vaccination.ID);
			Assert.DoesNotContain(await area.GetUserIceNumbers(), x => x.ID == ice.ID);
		}

		[Fact]
		public async Task NotificationsAreCreatedListedRemoved()
		{
			var notifications = new NotificationBusiness();
			var dossier = (await notifications.CreateAssistanceDossierNotification("Pratica", "D1")).Result;
			var info = (await notifications.CreateCommercialInfoNotification("Offerta", "Sconto", new DateTime(2024, 6, 1))).Result;
			var stored = (await notifications.GetNotifications()).Result;
			Assert.Equal(NotificationType.DOSSIER, stored.Single(x => x.ID == dossier.ID).NotificationTypeID);
			// Received keeps the date given at creation, and the type tells commercial notices
			// apart from dossier ones.
			Assert.Equal((NotificationType.COMMERCIAL_INFO, new DateTime(2024, 6, 1)), stored.Where(x => x.ID == info.ID).Select(x => (x.NotificationTypeID, x.Received)).Single());

			await notifications.RemoveNotification(dossier);
			await notifications.RemoveNotification(info);
			Assert.DoesNotContain((await notifications.GetNotifications()).Result, x => x.ID == dossier.ID || x.ID == info.ID);
		}

		[Fact]
		public async Task AssistanceRequestStoresTheDossierOfTheService()
		{
			var assistance = new AssistanceBusiness();
			// The town comes from GetTownByDevice, given an address line and the Android device
			// type.
			var dossier = (await assistance.CreateRequest(new AssistanceRequest { FileType = "AUTO", IDProduct = "2", IDEvent = "4", Surname = "Rossi", Name = "Anna", Policy = "1000123",
				Country = "test", Town = assistance.GetTownByDevice("Milano 20100", Reply.Forms.Models.OS.Types.Android), Address = "Via Roma 1", LicensePlate = "AB123CD",
				Event = DateTime.Now, JourneyStart = DateTime.Now, JourneyEnd = DateTime.Now })).Result;
			// The dossier returned by CreateRequest is looked up in the table by its File, showing
			// it was stored locally.
			var stored = assistance.DataContext.AssistanceDossiers.Where(x => x.File == dossier.File).Single();
			Assert.Equal(("Anna", "1000123"), (stored.CustomerName, stored.Policy));
		}

		[Fact]
		public void ShieldMapsEachExceptionTypeToItsKey()
		{
			// Shield picks the key from the exception's type and, for CommunicationException, from
			// its message: "(404) NotFound" gives no_internet, and other messages give the
			// communication key. EndpointNotFoundException, a CommunicationException subclass,
			// falls back to the generic key, as null does.
			var result = new BusinessResult<int>(0);
			Assert.Equal("lbl_dialog_error_no_internet", result.Shield(new CommunicationException("(404) NotFound")));
			Assert.Equal("lbl_dialog_error_communication_msg", result.Shield(new CommunicationException("refused")));
			Assert.Equal("lbl_dialog_error_communication_msg", result.Shield(new WebException("refused")));
			Assert.Equal("lbl_dialog_error_protocol_msg", result.Shield(new ProtocolException("Bad xml response")));
			Assert.Equal("lbl_dialog_error_timeout_msg", result.Shield(new TimeoutException()));
			Assert.Equal("lbl_dialog_error_no_valid_policy_msg", result.Shield(new NoPoliciesException()));
			Assert.Equal("lbl_dialog_error_policy_not_found_msg", result.Shield(new PolicyNotFoundException("Policy not found")));
			Assert.Equal("lbl_dialog_error_not_registered_msg", result.Shield(new NotRegisteredException()));
			Assert.Equal("lbl_dialog_error_msg", result.Shield(new EndpointNotFoundException("NotFound")));
			Assert.Equal("lbl_dialog_error_msg", result.Shield(null));
		}
	}
}
