using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using MyTravelApp.Models;
using MyTravelApp.Services;
using MyTravelApp.Services.Exceptions;
using Reply.Forms.Models;
using Xunit;

namespace MyTravelApp.Tests
{
	[Collection("InsurerServices")]
	public class ServicesTests
	{
		/// <summary>
		/// A fresh assistance client, marked as Android, for each call.
		/// </summary>
		static ElmeliaAssistanceService Assistance() => new ElmeliaAssistanceService(new OS { Type = OS.Types.Android });

		[Fact]
		public async Task NationsComeWholeThenNotModified()
		{
			var first = await new NationsService().Get(null, false);
			Assert.Equal(new[] { "Brasile", "Francia", "Giappone", "Italia", "Stati Uniti" }, first.Result.Select(x => x.Description));
			Assert.False(first.NotModified);

			// Handing back the newest LastUpdate of the first answer asks only for changes; with
			// none, the answer is NotModified and empty.
			var again = await new NationsService().Get(first.Result.Max(x => x.LastUpdate), false);
			Assert.True(again.NotModified);
			Assert.Empty(again.Result);
		}

		[Fact]
		public async Task RegisterGivesANewIdAndTheSameIdForTheSameEmail()
		{
			// A new address on every run, since the server keeps registrations: the same mail gets
			// the same id back, another mail a new one.
			var email = Guid.NewGuid() + "@example.org";
			Task<ServiceResult<int>> Register(string mail) =>
				new UserService().Register(mail, "Rossi", "Mario", new DateTime(1980, 5, 17), "M", "ANDROID", "+393331234567", "356938035643809", "push-token", null);

			var id = (await Register(email)).Result;
			Assert.True(id >= 1);
			Assert.Equal(id, (await Register(email)).Result);
			Assert.NotEqual(id, (await Register("other-" + email)).Result);
		}

		[Fact]
		public async Task PolicyCheckFindsThePolicyOfAnInsuredOnly()
		{
			var found = await Assistance().AddPolicy(new Policy { Number = "1000123", Insured = new[] { new Insured { Surname = "Rossi", Name = "Mario" } } });
			var policy = Assert.Single(found.Result);
			Assert.Equal(new[] { "Mario", "Anna" }, policy.Insured.Select(x => x.Name));
			Assert.Equal(new[] { "ASS01", "BAG01" }, policy.Warranties.Select(x => x.Code));
			Assert.Equal(new[] { "4", "F", "1" }, policy.Unity.Product.Events.Select(x => x.IDEvento));

			// Luca Rossi is not among the insured of 1000123, so the lookup fails with
			// PolicyNotFoundException.
			var wrong = await Assistance().GetAllPolicies("1000123", "Luca", "Rossi");
			Assert.IsType<PolicyNotFoundException>(wrong.Error);
		}

		[Fact]
		public async Task EachAssistanceRequestOpensANewDossier()
		{
			var request = new AssistanceRequest { FileType = "AUTO", IDProduct = "2", IDEvent = "4", Surname = "Rossi", Name = "Anna", Policy = "1000123",
				Country = "test", Town = "Milano", Address = "Via Roma 1", LicensePlate = "AB123CD", Event = DateTime.Now, JourneyStart = DateTime.Now, JourneyEnd = DateTime.Now };
			var first = (await Assistance().AddAssistance(request)).Result;
			var second = (await Assistance().AddAssistance(request)).Result;
			Assert.Equal("1000123", first.Policy);
			Assert.Equal("Anna", first.CustomerName);
			Assert.NotEqual(first.File, second.File);

			// An event id the server does not accept comes back as a ProtocolException in Error.
			request.IDEvent = "9";
			Assert.IsType<ProtocolException>((await Assistance().AddAssistance(request)).Error);
		}

		[Fact]
		public async Task AFaultReachesTheResultError()
		{
			var key = Configuration.Get().APIKey;
			// The key lives on the shared Configuration; it is put back in finally so a failed
			// assertion does not leave the wrong key for the other tests.
			Configuration.Get().APIKey = "wrong";
			try
			{
				Assert.IsAssignableFrom<FaultException>((await new CurrenciesService().Get(null, false)).Error);
			}
			finally
			{
				Configuration.Get().APIKey = key;
			}
		}

		[Fact]
		public async Task TheOtherLookupsAnswerTheirLists()
		{
			var embassies = (await new EmbassiesService().Get(null, false)).Result;
			Assert.Equal(2, embassies.Count(x => x.NationID == 3));
			Assert.DoesNotContain(embassies, x => x.NationID == 1);
			var currencies = (await new CurrenciesService().Get(null, false)).Result;
			Assert.Equal(1m, currencies.Single(x => x.ID == "EUR").ChangeRate);
			Assert.Equal(1.0825m, currencies.Single(x => x.ID == "USD").ChangeRate);
			Assert.Contains((await new VaccinationsService().Get(null, false)).Result, x => x.NationID == 5 && x.Description == "Febbre gialla");
			Assert.Contains((await new EmergencyNumbersService().Get(null, false)).Result, x => x.NationID == 4 && x.Number == "911");
			// Nation 3 has full info with its continent; nation 1 answers with the continent null
			// rather than an error.
			Assert.Equal("Asia", (await new NationsService().GetUseFullInfo(3)).Result.Continent);
			Assert.Null((await new NationsService().GetUseFullInfo(1)).Result.Continent);
			Assert.Equal(4, (await new DocumentTypeService().Get(null, false)).Result.Count);
			// These three types, in this order, are the picker items the Private area test picks
			// by index.
			Assert.Equal(new[] { "Allergia", "Medicinali", "Gruppo sanguigno" }, (await new PrivateAreaService().GetMedicalInfoType()).Result.Select(x => x.Description));
		}
	}
}
