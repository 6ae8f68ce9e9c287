/*
 * Checks the data layer on a SQLite file in the temp folder. A context must expose its tables.
 * Add, update and delete must store the change and mark the returned row New, Modified or Deleted.
 * DeleteAllAsync must return how many rows it removed. The assembly attribute stops every test
 * class from running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Data;
using MyTravelApp.Models;
using SQLite.Net.Platform.XamarinAndroid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyTravelApp.Tests
{
	public class DataLayerTests
	{
		// DataContext keeps one static connection: the first context opened in the run decides the file.
		static DataContext Context() =>
			new DataContext(new SQLitePlatformAndroid(), Path.Combine(Path.GetTempPath(), "mytravel-tests-" + Environment.ProcessId + ".sqlite3"));

		[Fact]
		public void ContextCreatesItsTables()
		{
			var db = Context();
			Assert.NotNull(db.Policies);
			Assert.NotNull(db.Travels);
			Assert.NotNull(db.Notifications);
			Assert.NotNull(db.UseFullInfos);
		}

		[Fact]
		public async Task AddUpdateDeleteStoreTheRowAndMarkIt()
		{
			var db = Context();
			var travel = await db.Travels.AddAsync(new Travel { Description = "Rome", NazioneID = 3 });
			Assert.True(travel.New);
			Assert.True(travel.ID > 0);
			// The row is read back through a second context, not from the returned object, to show
			// it was written to the file.
			Assert.Equal("Rome", Context().Travels.Where(x => x.ID == travel.ID).First().Description);

			travel.Description = "Milan";
			Assert.True((await db.Travels.UpdateAsync(travel)).Modified);
			Assert.Equal("Milan", Context().Travels.Where(x => x.ID == travel.ID).First().Description);

			Assert.True((await db.Travels.DeleteAsync(travel)).Deleted);
			Assert.Empty(Context().Travels.Where(x => x.ID == travel.ID).ToList());
		}

		[Fact]
		public async Task DeleteAllReturnsTheNumberRemoved()
		{
			var db = Context();
			await db.CheckLists.DeleteAllAsync();
			// TravelID 7 and 8 only split the rows into groups: the filter counts 2 of the 3.
			await db.CheckLists.AddAsync(new CheckList(0, "a", 7));
			await db.CheckLists.AddAsync(new CheckList(0, "b", 7));
			await db.CheckLists.AddAsync(new CheckList(0, "c", 8));
			Assert.Equal(2, db.CheckLists.Where(x => x.TravelID == 7).ToList().Count);
			// The first DeleteAllAsync removes all 3 rows regardless of group. A second call on
			// the empty table returns 0.
			Assert.Equal(3, await db.CheckLists.DeleteAllAsync());
			Assert.Equal(0, await db.CheckLists.DeleteAllAsync());
		}
	}
}
