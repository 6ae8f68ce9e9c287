/*
 * Lets the user pick a country and then a diplomatic mission, and shows that mission's address,
 * phone, email and URL. LoadData fetches nations into the country picker. Choosing a country calls
 * LoadEmbassies, which loads all missions once, filters them by nation and fills the mission
 * picker. Choosing a mission calls LoadDetailEmbassy, which copies the matching entry's contact
 * fields into four panels. Picker IDs are integer IDs turned into strings and parsed back with
 * int.Parse for lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using Reply.Forms.ViewModels;

namespace MyTravelApp.MVVM.Pages.MyTravels.Embassy
{
    public class EmbassySearchPageViewModel : MyTravelViewModel
    {
		private List<Nation> nations;
		private List<MyTravelApp.Models.Embassy> embassyCollection;
		/// <summary>
		/// Result of the mission fetch, kept across country changes; embassyCollection holds its
		/// entries as a list.
		/// </summary>
		private BusinessResult<List<MyTravelApp.Models.Embassy>> businessResultEmbassy;
        private ObservableCollection<PickerItemViewModel> embassies;

		public PanelViewModel TravelNamePanelViewModel { get; set;}
        public ObservableCollection<PickerItemViewModel> Embassies
        {
            get{ return embassies; }
            set{
                if (embassies != value) {
                    embassies = value;
                    NotifyPropertyChanged ("Embassies");
                }
            }
        }
        public SelectInputPanelViewModel CountrySelectViewModel { get; set; }
        public SelectInputPanelViewModel DiplomatiMissionSelectViewModel { get; set; }
		public PanelViewModel AddressTextViewModel { get; set;}
		public PanelViewModel PhoneTextViewModel { get; set;}
		public PanelViewModel EmailTextViewModel { get; set;}
		public PanelViewModel UrlTextViewModel { get; set;}

        public EmbassySearchPageViewModel (Page page, Models.Travel travel) : base (page) {

			this.FontFamily = Configuration.Get().FontFamily;

			TravelNamePanelViewModel = new PanelViewModel (Resource("lbl_travels_my_travels_embassysearch"), string.Empty);

			CountrySelectViewModel = new SelectInputPanelViewModel (Resource ("lbl_travels_embassy_country"), Resource ("lbl_travels_embassy_country"), true,
                                                                    new ObservableCollection<PickerItemViewModel>(),
                                                                    null,
                                                                    false,
                                                                    async x => {
				// A null selection is ignored; otherwise the busy flag covers the fetch of that
				// country's missions.
				if (x!=null){
                    IsBusy = true;
                    await LoadEmbassies(x.ID);
                    IsNotBusy = true;
				}
				return;
			});

            DiplomatiMissionSelectViewModel = new SelectInputPanelViewModel(Resource("lbl_travels_embassy_dpmission"), Resource("lbl_travels_embassy_dpmission"), true,
                                                                new ObservableCollection<PickerItemViewModel>(),
                                                                null,
                                                                false,
                                                                async x => {
				// A null selection is ignored; otherwise the busy flag covers filling the detail
				// panels.
				if (x!=null){
                    IsBusy = true;
                    await LoadDetailEmbassy(x.ID);
                    IsBusy = false;
				}
				return;
			});

			AddressTextViewModel = new PanelViewModel (Resource ("lbl_travels_location_address"), string.Empty);
			PhoneTextViewModel = new PanelViewModel (Resource ("lbl_travels_location_phone"), string.Empty);
			EmailTextViewModel = new PanelViewModel (Resource ("lbl_travels_location_email"), string.Empty);
			UrlTextViewModel = new PanelViewModel (Resource ("lbl_travels_location_url"), string.Empty);

			LoadData ();
        }

		/// <summary>
		/// The constructor does not wait for this, so the pickers start empty and fill once the
		/// nation fetch returns.
		/// </summary>
		public async void LoadData(){
			IsBusy = true;
			var nationResult = await new MyTravelsBusiness().GetNations();
			// A null result leaves the list null, as the null check below expects.
			nations = nationResult?.Result;

			// The error is shown but the refresh below still runs, so any nations in the result
			// are listed anyway.
			if(nationResult!=null && nationResult.Error!=null){
				DisplayError<Strings>("lbl_dialog_error_title", nationResult.ErrorKey,"lbl_dialog_error_confirm");
			}

			RefreshNations (nations);
			IsNotBusy = true;
		}

		private void RefreshNations(List<Nation> result){
			// With no nations, the country picker keeps its empty items.
			if(result!=null){
				var nationList = new ObservableCollection<PickerItemViewModel>();

				foreach (var item in result) {
					nationList.Add (new PickerItemViewModel(){
						ID = item.ID.ToString(), Title = item.Description
					});
				}

				CountrySelectViewModel.Items = nationList;
				// The first nation is preselected; an empty list selects null.
				CountrySelectViewModel.SelectedItem = nationList.FirstOrDefault ();
			}
		}

		private async Task LoadEmbassies(string nationId){
			var businessModel = new MyTravelsBusiness ();
            // Missions are fetched until a call succeeds; after that the cached result is reused.
            if (businessResultEmbassy == null || businessResultEmbassy.Result == null) {
                businessResultEmbassy = await businessModel.GetEmbassies();
                embassyCollection = new List<MyTravelApp.Models.Embassy> ();
                // A failed fetch leaves embassyCollection empty, and its null Result makes the
                // next country selection fetch again.
                embassyCollection = businessResultEmbassy.Result != null ? businessResultEmbassy.Result.ToList () : new List<MyTravelApp.Models.Embassy> ();
			}

			// IF EXIST MODEL THEN
            if (businessResultEmbassy.Result != null) {
                var embassyToAdd = new List<MyTravelApp.Models.Embassy>();
                // Example: a country item with ID "12" parses to 12 and keeps only missions whose
                // NationID is 12; a country without missions gives an empty picker and a null
                // selection.
                embassyToAdd = embassyCollection.Where (x => x.NationID == int.Parse(nationId)).ToList ();

                var embList = new ObservableCollection<PickerItemViewModel>();

                foreach (var item in embassyToAdd) {
                    embList.Add (new PickerItemViewModel(){
                        ID = item.ID.ToString(), Title = item.Description
                    });
                }

                // Embassies raises its own change notice, and the same collection is then handed
                // to the mission picker.
                Embassies = embList; 

                DiplomatiMissionSelectViewModel.Items = Embassies;
                DiplomatiMissionSelectViewModel.SelectedItem = Embassies.FirstOrDefault ();

            } else {
				// Shows the message for the error key of the failed fetch; the mission picker
				// keeps its previous items.
				await this.DisplayError<Strings>("lbl_dialog_error_title", businessResultEmbassy.ErrorKey,"lbl_dialog_error_confirm");
			}
		}

		private async Task LoadDetailEmbassy(string embassyId){
			// Runs on the main thread, so the bound panel descriptions change where the UI reads them.
			await Device.InvokeOnMainThreadAsync (() => {
				// Covers a mission chosen before any mission list was built.
				if (embassyCollection == null){
					return;
				}

				var embassy = embassyCollection.SingleOrDefault (x => x.ID == int.Parse(embassyId));

				// An ID with no match leaves the panels showing the previous mission's details.
				if (embassy == null) { return; }

				AddressTextViewModel.Description = embassy.Address;
				PhoneTextViewModel.Description = embassy.Phone;
				EmailTextViewModel.Description = embassy.Email;
				UrlTextViewModel.Description = embassy.Url;

			});
		}
    }
}
