using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using System.Threading.Tasks;
using MyTravelApp.MVVM.Pages.MyTravels.Embassy;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Embassy
{
	/// <summary>
	/// Embassy detail view model.
	/// </summary>
	public class EmbassyDetailViewModel : MyTravelViewModel
	{		
		/// <summary>
		/// The embassy collection.
		/// </summary>
		private List<Models.Embassy> embassyCollection;

		/// <summary>
		/// The business result embassy.
		/// </summary>
		private BusinessResult<List<Models.Embassy>> businessResultEmbassy = null;

		/// <summary>
		/// Gets or sets the travel name panel view model.
		/// </summary>
		/// <value>The travel name panel view model.</value>
		public PanelViewModel TravelNamePanelViewModel{ get; set; }

		/// <summary>
		/// The embassies.
		/// </summary>
		private ObservableCollection<PickerItemViewModel> embassies = null;

		/// <summary>
		/// Gets the embassies.
		/// </summary>
		/// <value>The embassies.</value>
		public ObservableCollection<PickerItemViewModel> Embassies { 
			get {
				return embassies;
			}

			set {
				if (embassies != value) {
					embassies = value;
					NotifyPropertyChanged ("Embassies");
				}
			}
		}

		/// <summary>
		/// Gets or sets the dip mission select view model.
		/// </summary>
		/// <value>The dip mission select view model.</value>
		public SelectInputPanelViewModel DiplomatiMissionSelectViewModel{ get; set; }

		/// <summary>
		/// Gets or sets the address text view model.
		/// </summary>
		/// <value>The address text view model.</value>
		public PanelViewModel AddressTextViewModel{ get; set; }

		/// <summary>
		/// Gets or sets the phone text view model.
		/// </summary>
		/// <value>The phone text view model.</value>
		public PanelViewModel PhoneTextViewModel{ get; set; }

		/// <summary>
		/// Gets or sets the email text view model.
		/// </summary>
		/// <value>The email text view model.</value>
		public PanelViewModel EmailTextViewModel{ get; set; }

		/// <summary>
		/// Gets or sets the URL text view model.
		/// </summary>
		/// <value>The URL text view model.</value>
		public PanelViewModel UrlTextViewModel{ get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="EmbassyDetailViewModel"/> class.
		/// </summary>
		/// <param name="page">Page.</param>
		public EmbassyDetailViewModel (Page page, Models.Travel travel)
			: base (page)
		{
			this.FontFamily = Configuration.Get ().FontFamily;
			
			// A null travel gives an empty description here, but travel.NazioneID is read further
			// down.
			TravelNamePanelViewModel = new PanelViewModel(travel != null ? travel.Description : string.Empty, 
				Resource("lbl_travels_my_travels_embassysearch"));

			/// Initializes the dip mission select view model.
			DiplomatiMissionSelectViewModel = new SelectInputPanelViewModel (
				Resource("lbl_travels_embassy_dpmission"), 
				Resource("lbl_travels_embassy_dpmission"),
				true,				
				new ObservableCollection<PickerItemViewModel> (), 
				null, false, async (PickerItemViewModel x) => {
				// A null selection does nothing, for example when a nation has no missions. The
				// detail panels then keep their previous text.
				if (x != null) {
					this.IsBusy = true;
					await this.LoadDetailEmbassy(x.ID);
					this.IsBusy = false;				
				}					
			});	

			/// Initializes the address text view model.
			AddressTextViewModel = new PanelViewModel (Resource("lbl_travels_location_address"), string.Empty);

			/// Initializes the phone text view model.
			PhoneTextViewModel = new PanelViewModel (Resource("lbl_travels_location_phone"), string.Empty);

			/// Initializes the email text view model.
			EmailTextViewModel =  new PanelViewModel (Resource("lbl_travels_location_email"), string.Empty);

			/// Initializes the URL text view model.
			UrlTextViewModel = new PanelViewModel (Resource("lbl_travels_location_url"), string.Empty);

			// LoadData is async void, so the picker is empty until the embassies arrive.
			LoadData(travel.NazioneID.ToString());
		}

		/// <summary>
		/// Loads the detail embassy.
		/// </summary>
		private async Task LoadDetailEmbassy (string embassyId)
		{
			// The lookup and the Description assignments run on the main thread, where the UI
			// reads them.
			await Device.InvokeOnMainThreadAsync (() => {
				if (embassyCollection != null) {
					// SingleOrDefault throws if two embassies share an ID. If nothing matches, the
					// four panels are left unchanged.
					Models.Embassy currentEmbassy = embassyCollection.SingleOrDefault (x => x.ID == int.Parse(embassyId));
					
					if (currentEmbassy != null) {
						AddressTextViewModel.Description = currentEmbassy.Address;
						PhoneTextViewModel.Description = currentEmbassy.Phone;
						EmailTextViewModel.Description = currentEmbassy.Email;
						UrlTextViewModel.Description = currentEmbassy.Url;
					}
				}
			});
		}

		/// <summary>
		/// Loads the data.
		/// </summary>
		public async void LoadData(string nationId)
		{
			IsBusy = true;

			var business = new MyTravelsBusiness ();

			// The embassy list is fetched once per instance. Later calls with another nationId
			// reuse it and only filter again.
			if (businessResultEmbassy == null) {
				businessResultEmbassy = await business.GetEmbassies ();
				embassyCollection = new List<Models.Embassy> ();
				// A failed fetch leaves embassyCollection empty rather than null, so
				// LoadDetailEmbassy finds nothing.
				if (businessResultEmbassy.Result != null) {
					embassyCollection = businessResultEmbassy.Result.ToList ();
				}
			}

			// Because the failed result is kept in businessResultEmbassy, every later call shows
			// the same error without fetching again.
			if (businessResultEmbassy.Result != null) {				
				var currentEmbassies = new List<Models.Embassy> ();

				currentEmbassies = embassyCollection.Where (x => x.NationID == int.Parse (nationId)).ToList ();

				var embassyModelCollection = 
					new ObservableCollection<PickerItemViewModel> ();

				foreach (Models.Embassy embassy in currentEmbassies) {
					embassyModelCollection.Add (
						new PickerItemViewModel {
							ID = embassy.ID.ToString(),
							Title = embassy.Description
						});
				}	

				Embassies = embassyModelCollection;
				DiplomatiMissionSelectViewModel.Items = Embassies;
				// This preselects the first mission, or sets null when the nation has none.
				DiplomatiMissionSelectViewModel.SelectedItem = Embassies.FirstOrDefault ();
					
			} else {
				await DisplayError<Strings> ("lbl_dialog_error_title", businessResultEmbassy.ErrorKey, "lbl_dialog_error_confirm");
			}

			IsNotBusy = true;
		}
	}
}
