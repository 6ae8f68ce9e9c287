/*
 * Provides the business operations for trips and the records tied to a trip (locations, check
 * lists with their items, transports, hotels, excursions) on top of DataContext, plus lookups of
 * reference data. Add, update and delete calls pass the entity straight to the matching
 * DataContext store and return what that store's awaited call yields. Read methods copy the
 * matching rows into a new list inside Task.Run and return it once that work finishes. Deleting a
 * trip or a check list first deletes its dependent rows one at a time and only then deletes the
 * parent. Reference lists come from RestCache.Get, which is given a fresh business object and
 * service object on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Reply.Forms.Cache;
using MyTravelApp.Data;
using MyTravelApp.Services;
using Reply.Forms.Result;

namespace MyTravelApp.Business
{
    public class MyTravelsBusiness : BusinessBase
    {
        #region ctors

        public MyTravelsBusiness()
        { 
        }

        #endregion

        #region MyTravel

        /// <summary>
        /// Does no checking of its own: whatever DataContext.Travels.AddAsync returns or throws
        /// reaches the caller unchanged, and every other Add, Update and Remove pass-through in
        /// this class behaves the same way with its own store.
        /// </summary>
        public async Task<Models.Travel> AddTravel(Models.Travel travel)
        {
            return await DataContext.Travels.AddAsync(travel);
        }

        /// <summary>
        /// Returns every stored travel with no filter, as a new list the caller owns.
        /// </summary>
        public async Task<List<Models.Travel>> GetTravels()
        {
            var result = new List<Models.Travel>();

            // The copy runs on the thread pool; the lambda fills the list captured from the
            // enclosing method, and the list is returned only after the await, so the caller never
            // sees it while it is being filled.
            await Task.Run(() => 
            {
                // Any exception while reading is caught and discarded, so the caller gets whatever
                // AddRange had added before the failure, which may be an empty list; the other Get
                // methods that fill a list the same way behave alike.
                try
                {
                    result.AddRange(DataContext.Travels);
                }
                catch (Exception) 
                {
                }
            });

            return result;
        }

        /// <summary>
        /// Keeps only locations whose TravelID equals the argument; for travelID 3, a location with
        /// TravelID 3 is included and one with TravelID 4 is not. An ID with no matches yields an
        /// empty list, not null.
        /// </summary>
        public async Task<List<Models.Location>> GetLocations(int travelID)
        {
            var result = new List<Models.Location>();

            await Task.Run(() =>
            {
                try
                {
                    result.AddRange(DataContext.Locations.Where(x => x.TravelID == travelID));   
                }
                catch (Exception)
                {
                }
            });

            return result;
        }

        /// <summary>
        /// Deletes in a fixed order: every location of the travel, then every check list (each of
        /// which deletes its own items first), and the travel itself last. Each deletion is awaited
        /// before the next starts, so a failure stops the sequence with the earlier deletions
        /// already done.
        /// </summary>
        public async Task<Models.Travel> RemoveTravelAsync(Models.Travel travel)
        {
            // ToList takes a snapshot of the matches, so the loop walks a fixed copy while
            // RemoveLocationAsync deletes from the store the query reads.
            var locations = DataContext.Locations.Where(x => x.TravelID == travel.ID).ToList();
            foreach (var location in locations) 
                await RemoveLocationAsync(location);

            // Each check list goes through RemoveCheckListAsync, not a direct delete, so its items
            // are removed along with it.
            var lists = DataContext.CheckLists.Where(x => x.TravelID == travel.ID).ToList();
            foreach (var list in lists)
                await RemoveCheckListAsync(list);

            // The travel is deleted only after the loops finish, so its child rows are gone first.
            return await DataContext.Travels.DeleteAsync(travel);
        }

        public async Task<Models.Location> AddLocation(Models.Location location)
        {
            return await DataContext.Locations.AddAsync(location);
        }
 
        public async Task<Models.Location> RemoveLocationAsync(Models.Location location)
        {
            return await DataContext.Locations.DeleteAsync(location);
        }

        public async Task<Models.Location> UpdateLocationAsync(Models.Location location)
        {
            return await DataContext.Locations.UpdateAsync(location);
        }

        #endregion

        #region CheckListItems

        /// <summary>
        /// Filters check lists by TravelID the same way GetLocations filters locations.
        /// </summary>
        public async Task<List<Models.CheckList>> GetCheckLists(int travelID)
        {
            var result = new List<Models.CheckList>();

            await Task.Run(() =>
            {
                try
                {
                    result.AddRange(DataContext.CheckLists.Where(x => x.TravelID == travelID));
                }
                catch (Exception)
                {
                }
            });

            return result;
        }

        public async Task<Models.CheckList> AddCheckList(Models.CheckList checkList)
        {
            return await DataContext.CheckLists.AddAsync(checkList);
        }

        public async Task<Models.CheckList> UpdateCheckList(Models.CheckList checkList)
        {
            return await DataContext.CheckLists.UpdateAsync(checkList);
        }

        /// <summary>
        /// Deletes every item whose CheckListID matches this list's ID, awaiting each one in turn,
        /// and deletes the list only after that. Called directly or from RemoveTravelAsync.
        /// </summary>
        public async Task<Models.CheckList> RemoveCheckListAsync(Models.CheckList checkList)
        {
            //remove items
            var items = DataContext.CheckListItems.Where(x => x.CheckListID == checkList.ID).ToList();
            foreach (var item in items) 
                await RemoveCheckListItemAsync(item);

            return await DataContext.CheckLists.DeleteAsync(checkList);
        }

        public async Task<Models.CheckListItem> RemoveCheckListItemAsync(Models.CheckListItem checkListItem)
        {
            return await DataContext.CheckListItems.DeleteAsync(checkListItem);
        }

        /// <summary>
        /// Filters by CheckListID, not TravelID, so items are fetched per check list; a list with
        /// no items yields an empty result.
        /// </summary>
        public async Task<List<Models.CheckListItem>> GetCheckListItems(int checkListID)
        {
            var result = new List<Models.CheckListItem>();

            await Task.Run(() =>
            {
                try
                {
                    result.AddRange(DataContext.CheckListItems.Where(x => x.CheckListID == checkListID));
                }
                catch (Exception)
                {
                }
            });

            return result;
        }

        public async Task<Models.CheckListItem> AddCheckListItem(Models.CheckListItem checkListItem)
        {
            return await DataContext.CheckListItems.AddAsync(checkListItem);       
        }

        public async Task<Models.CheckListItem> UpdateCheckListItem(Models.CheckListItem checkListItem)
        {
            return await DataContext.CheckListItems.UpdateAsync(checkListItem);
        }
        #endregion

        #region Cache

        /// <summary>
        /// Each call creates a new CurrenciesBusiness and CurrenciesService and hands both to
        /// RestCache.Get; the awaited result is wrapped in a BusinessResult. GetEmbassies,
        /// GetVaccinations, GetNations and GetEmergencyNumbers follow the same steps with their own
        /// pair of types.
        /// </summary>
        public async Task<BusinessResult<List<Models.Currency>>> GetCurrencies() 
        {
            var cachable = new CurrenciesBusiness();
            var service = new CurrenciesService();
            return new BusinessResult<List<Models.Currency>> (await RestCache.Get(cachable, service));                        
        }

        public async Task<BusinessResult<List<Models.Embassy>>> GetEmbassies()
        {
            var cachable = new EmbassiesBusiness();
            var service = new EmbassiesService();
            return new BusinessResult<List<Models.Embassy>>(await RestCache.Get(cachable, service));
        }

        public async Task<BusinessResult<List<Models.Vaccination>>> GetVaccinations(Action<BusinessResult<List<Models.Vaccination>>> callback = null)
        {
            var cachable = new VaccinationsBusiness();
            var service = new VaccinationsService();
            return new BusinessResult<List<Models.Vaccination>>(await RestCache.Get(cachable, service));     
        }

        public async Task<BusinessResult<List<Models.Nation>>> GetNations()
        {
            var cachable = new NationsBusiness();
            var service = new NationsService();
            return new BusinessResult<List<Models.Nation>>(await RestCache.Get(cachable, service)); 
        }

        public async Task<BusinessResult<List<Models.EmergencyNumber>>> GetEmergencyNumbers()
        {
            var cachable = new EmergencyNumbersBusiness();
            var service = new EmergencyNumbersService();
            return new BusinessResult<List<Models.EmergencyNumber>>(await RestCache.Get(cachable, service));
        }        

        /// <summary>
        /// Unlike the other methods in this region, this does not go through RestCache: it asks a
        /// new NationsService directly for the given nation's info on every call and wraps the
        /// awaited result in a BusinessResult.
        /// </summary>
        public async Task<BusinessResult<Models.UsefulInfo>> GetUsefulInfo(int nationID)
        {
            var service = new NationsService();
            return new BusinessResult<Models.UsefulInfo>(await service.GetUseFullInfo(nationID));
        }

        #endregion  
        
        #region Transports
        /// <summary>
        /// Returns the transports whose TravelID equals the argument, collected the same way as the
        /// other per-travel lists.
        /// </summary>
        public async Task<List<Models.Transport>> GetTransport(int travelID)
        {
            var result = new List<Models.Transport>();

            await Task.Run(() =>
            {
                try
                {
                    result.AddRange(DataContext.Transports.Where(x => x.TravelID == travelID));
                }
                catch (Exception)
                {
                }
            });

            return result;
        }

        public async Task<Models.Transport> AddTransport(Models.Transport transport)
        {
            return await DataContext.Transports.AddAsync(transport);
        }

        public async Task<Models.Transport> RemoveTransportAsync(Models.Transport transport)
        {
            return await DataContext.Transports.DeleteAsync(transport);
        }

        public async Task<Models.Transport> UpdateTransportAsync(Models.Transport transport)
        {
            return await DataContext.Transports.UpdateAsync(transport);
        }
        #endregion

        #region Hotels

        /// <summary>
        /// Per-travel read for hotels: only rows whose TravelID matches are copied into the
        /// returned list.
        /// </summary>
        public async Task<List<Models.Hotel>> GetHotels(int travelID)
        {
            var result = new List<Models.Hotel>();

            await Task.Run(() =>
            {
                try
                {
                    result.AddRange(DataContext.Hotels.Where(x => x.TravelID == travelID));
                }
                catch (Exception)
                {
                }
            });

            return result;
        }

        public async Task<Models.Hotel> AddHotel(Models.Hotel hotel)
        {
            return await DataContext.Hotels.AddAsync(hotel);
        }

        public async Task<Models.Hotel> RemoveHotelAsync(Models.Hotel hotel)
        {
            return await DataContext.Hotels.DeleteAsync(hotel);
        }

        public async Task<Models.Hotel> UpdateHotelAsync(Models.Hotel hotel)
        {
            return await DataContext.Hotels.UpdateAsync(hotel);
        }

        #endregion

        #region Excursions

        /// <summary>
        /// Per-travel read for excursions, with the same filtering and the same handling of read
        /// errors as GetHotels.
        /// </summary>
        public async Task<List<Models.Excursion>> GetExcursions(int travelID)
        {
            var result = new List<Models.Excursion>();

            await Task.Run(() =>
            {
                try
                {
                    result.AddRange(DataContext.Excursions.Where(x => x.TravelID == travelID));
                }
                catch (Exception)
                {
                }
            });

            return result;
        }

        public async Task<Models.Excursion> AddExcursion(Models.Excursion excursion)
        {
            return await DataContext.Excursions.AddAsync(excursion);
        }

        public async Task<Models.Excursion> RemoveExcursionAsync(Models.Excursion excursion)
        {
            return await DataContext.Excursions.DeleteAsync(excursion);
        }

        public async Task<Models.Excursion> UpdateExcursionAsync(Models.Excursion excursion)
        {
            return await DataContext.Excursions.UpdateAsync(excursion);
        }

        #endregion
    }
}
