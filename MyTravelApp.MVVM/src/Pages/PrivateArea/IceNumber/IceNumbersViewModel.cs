/*
 * Builds the list page of ICE numbers: an observable set of buttons, one per UserIceNumber, kept
 * in step with the private model list. The first read of IceNumbers starts LoadData, which fetches
 * the records from PrivateAreaBusiness, builds the buttons and sets the hint flag. Tapping a
 * button runs Show with that record's ID and opens a detail page whose update and delete events
 * patch both lists; the New command opens a form whose creation event appends a record. Buttons
 * and records are matched only by ID.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Reply.Forms;
using Reply.Forms.Models;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using System.Threading.Tasks;
using MyTravelApp.Models;
using System.Linq;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
	/// <summary>
	/// ViewModel che gestisce la view IceNumbersView
	/// </summary>
	public class IceNumbersViewModel : MyTravelViewModel
	{
		/// <summary>
		/// Source list behind IceNumbers; it stays empty until LoadData finishes, and its items must
		/// match the buttons by ID for update and delete to work.
		/// </summary>
		List<UserIceNumber> model = new List<UserIceNumber>();

		/// <summary>
		/// Command new
		/// </summary>
		/// <returns>The new.</returns>
		public ICommand New { get; set; }
		/// <summary>
		/// nuova label
		/// </summary>
		/// <returns>The new label.</returns>
		public string NewLabel { get; set; }
		/// <summary>
		/// nuovo icona
		/// </summary>
		/// <returns>The new icon.</returns>
		public string NewIcon { get; set; }

		public string Title { get; set; }


		/// <summary>
		/// Stays null until LoadData assigns it, and the getter below treats that null as the
		/// signal to load.
		/// </summary>
		ObservableCollection<ImageButtonViewModel> iceNumbers;
		/// <summary>
		/// Bind con lista numeri
		/// </summary>
		public ObservableCollection<ImageButtonViewModel> IceNumbers
		{
			get
			{
				// LoadData is async void, so it returns at its first await and this read still
				// yields null; the bound view receives the list later through the setter's change
				// notification.
				if(iceNumbers == null)
					LoadData();
				
				return iceNumbers;
			}
			set {
				if (iceNumbers != value) {
					iceNumbers = value;
					NotifyPropertyChanged ();
				}
			}
		}
        
        public PanelViewModel IceNumbersPanelViewModel { get; set; }

        public PanelViewModel HintPanelViewModel { get; set; }

		bool showHint;

		public bool ShowHint {
			get {
				return showHint;
			}
			set {
				if (showHint != value) {
					showHint = value;
					NotifyPropertyChanged ();
				}
			}
		}

		public IceNumbersViewModel (Page page) : base (page)
		{
            IceNumbersPanelViewModel = new PanelViewModel(Resource ("lbl_private_my_ice_numbers_title"), string.Empty);
            HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_private_my_ice_numbers_hint_message"));
            Title = Resource ("lbl_private_my_ice_numbers_title");
            NewLabel = Resource ("lbl_model_new");
			NewIcon = "add.png";

            //mostro l'activityIndicator che gira
            IsBusy = true;

			// Each press builds a fresh form page and view model around an empty UserIceNumber.
			this.New = new CommandViewModel (async () => {
                //richiamo della view
				IceNumberFormView view = new IceNumberFormView ();
				NewIceNumberViewModel viewModel = new NewIceNumberViewModel (view, new UserIceNumber ());
				view.BindingContext = viewModel;
				// Fires with the saved record, which is appended to model and, as a new button, to
				// the end of the list.
				viewModel.ModelCreated += (BaseViewModel sender, Reply.Forms.Models.BaseModel args) => {
					model.Add((UserIceNumber)args);
					var icenumber = new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ((UserIceNumber)args).ID, ((UserIceNumber)args).Description, new CommandViewModel (Show, ((UserIceNumber)args).ID));
                    // The null check covers a creation that finishes before LoadData has assigned
                    // the collection.
                    iceNumbers?.Add(icenumber);
                    ShowHint = false;
				};
				await Page.Navigation.PushAsync(view);
			});
		}

		async void LoadData()
		{
			var business = new PrivateAreaBusiness();
			// Replaces the list wholesale, so model and the buttons built below start from the
			// same records.
			this.model = await business.GetUserIceNumbers();

            IsNotBusy = true;

            var iceNumbersList = new ObservableCollection<ImageButtonViewModel>();
			foreach(var item in model)
			{
                iceNumbersList.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", item.ID, item.Description, new CommandViewModel (Show, item.ID)));

			}
            IceNumbers = iceNumbersList;

            // For example, zero records gives true and shows the hint, while one or more gives
            // false.
            ShowHint = IceNumbers.Count <= 0;
		}

		async Task Show(int id)
		{
			var business = new PrivateAreaBusiness();
			// Gives null when no record has this ID and throws if two records share it.
			UserIceNumber userIceNumber = model.SingleOrDefault(x => x.ID == id);

			//oggetto che contiene la view del Numero di emergenza
			var view = new ShowIceNumberView();
			//oggetto che contiene la logica della view
			var viewModel = new ShowIceNumberViewModel(view, UserIceNumber.Clone(userIceNumber));
			// An update removes the old button and appends a rebuilt one, so the edited entry
			// moves to the end: with buttons A, B, C and B edited, the list becomes A, C, B.
			viewModel.ModelUpdated += (BaseViewModel sender, Reply.Forms.Models.BaseModel args) => {
				ImageButtonViewModel buttonToRemove = null;
				UserIceNumber iceNumberToRemove = null;
				foreach (ImageButtonViewModel item in IceNumbers) {
					if (item.ID == ((UserIceNumber)args).ID) {
						iceNumberToRemove = model.SingleOrDefault (x => x.ID == item.ID);
						buttonToRemove = item;
					}
				}
				if (buttonToRemove != null) {
					model.Remove (iceNumberToRemove);
					model.Add ((UserIceNumber)args);
					IceNumbers.Remove (buttonToRemove);
					IceNumbers.Add (new ImageButtonViewModel ("emergency_numbers_button.png", "elmelia_icon_right.png", ((UserIceNumber)args).ID, ((UserIceNumber)args).Description, new CommandViewModel (Show, ((UserIceNumber)args).ID)));
				}
			};
			// A delete drops the record and button with the matching ID and recomputes the hint,
			// so removing the last entry shows the hint again.
			viewModel.ModelDeleted += (BaseViewModel sender, Reply.Forms.Models.BaseModel args) => {
				ImageButtonViewModel buttonToRemove = null;
				UserIceNumber iceNumberToRemove = null;
				foreach (ImageButtonViewModel item in IceNumbers) {
					if (item.ID == ((UserIceNumber)args).ID) {
						iceNumberToRemove = model.SingleOrDefault (x => x.ID == item.ID);
						buttonToRemove = item;
					}
				}
				if (buttonToRemove != null) {
					model.Remove (iceNumberToRemove);
					IceNumbers.Remove (buttonToRemove);
                    ShowHint = IceNumbers.Count <= 0;
				}
			};
			view.BindingContext = viewModel;
			await Page.Navigation.PushAsync(view);

		}
	}
}
