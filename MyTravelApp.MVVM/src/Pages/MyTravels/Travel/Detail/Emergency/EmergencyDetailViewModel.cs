using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Emergency
{
	/// <summary>
	/// Emergency detail view model.
	/// </summary>
	public class EmergencyDetailViewModel : MyTravelViewModel
	{
		/// <summary>
		/// The numbers collection.
		/// </summary>
		private List<EmergencyNumber> numbersCollection;

		/// <summary>
		/// Gets or sets the emergency numbers panel view model.
		/// </summary>
		/// <value>The emergency numbers panel view model.</value>
		public PanelViewModel EmergencyNumbersPanelViewModel{ get; set; }

		/// <summary>
		/// The numbers.
		/// </summary>
		private ObservableCollection<PanelViewModel> numbers;

		/// <summary>
		/// Gets or sets the emergency numbers.
		/// </summary>
		/// <value>The emergency numbers.</value>
		public ObservableCollection<PanelViewModel> EmergencyNumbers
		{ 
			get {
				return numbers;
			} 
			set {
				if (numbers != value) {
					numbers = value;
					NotifyPropertyChanged("EmergencyNumbers");
				}
			} 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Emergency.EmergencyDetailViewModel"/> class.
		/// </summary>
		/// <param name="page">Page.</param>
		/// <param name="travel">Travel.</param>
		public EmergencyDetailViewModel (Page page, Models.Travel travel) 
			: base (page)
		{			
			// travel is dereferenced here and below, so it must not be null.
			EmergencyNumbersPanelViewModel = new PanelViewModel (travel.Description, 
				Resource ("lbl_travels_emergencynumbers_title"));

			// LoadData is async void, so the constructor returns before the numbers arrive.
			// EmergencyNumbers stays null until the fetch completes.
			LoadData (travel.NazioneID.ToString ());
		}

		/// <summary>
		/// Loads the data.
		/// </summary>
		async void LoadData(string nationId)
		{
			IsBusy = true;
						
			var emergencyBusinessResult = await new MyTravelsBusiness ().GetEmergencyNumbers ();

			if (emergencyBusinessResult.Result != null) {				
				// nationId comes from an int, so int.Parse succeeds. A nation with no entries
				// gives an empty list, not an error.
				numbersCollection = emergencyBusinessResult.Result
					.Where (x => x.NationID == int.Parse(nationId))
					.ToList ();

				ObservableCollection<PanelViewModel> numberModelCollection = 
					new ObservableCollection<PanelViewModel> ();

				foreach (EmergencyNumber number in numbersCollection) {
					numberModelCollection.Add (
						new PanelViewModel (number.Description, number.Number)
					);
				}

				// Assigning a whole new collection raises one EmergencyNumbers change instead of
				// one per added item.
				EmergencyNumbers = numberModelCollection;

			} else {
				await DisplayError<Strings> ("lbl_dialog_error_title", emergencyBusinessResult.ErrorKey, "lbl_dialog_error_confirm");
			}

			// This runs on both branches, after any error dialog has closed.
			IsNotBusy = true;
		}
	}
}
