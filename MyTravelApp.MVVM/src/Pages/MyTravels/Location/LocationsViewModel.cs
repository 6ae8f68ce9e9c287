/*
 * Lists the locations of one travel as image buttons and opens the new-location and show-location
 * pages. The list loads lazily the first time Locations is read, fetching the travel's locations
 * through the business layer. The model list and the Locations collection are kept in step by
 * hand, and each button's command calls Show with its location ID. Callbacks from the opened pages
 * add, remove or replace entries in both lists and update ShowHint, which becomes true when no
 * locations remain.
 */
#region Import

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

#endregion

namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
	public class LocationsViewModel : MyTravelViewModel
	{
		#region Fields

		private Models.Travel travel;
		private List<Models.Location> model;
		private string description;
		private ObservableCollection<ImageButtonViewModel> locations;
		private bool showHint;

		#endregion

		#region Properties

		public ICommand New { get; set; }

		public string NewLabel { get; set; }
		public string NewIcon { get; set; }

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				if (description != value)
				{
					description = value;
					NotifyPropertyChanged("Description");
				}
			}
		}

		public ObservableCollection<ImageButtonViewModel> Locations
		{
			get
			{
				// Reading the getter starts the load, but LoadData is not awaited, so the first
				// read can still return null. The collection then arrives later through the
				// setter's change notification.
				if (locations == null) //not yet initialized
					LoadData();

				return locations;
			}
			set
			{
				if (locations != value)
				{
					locations = value;
					NotifyPropertyChanged("Locations");
				}
			}
		}

		public PanelViewModel LocationsPanelViewModel { get; set; }

		public PanelViewModel HintPanelViewModel { get; set; }

		public bool ShowHint
		{
			get
			{
				return showHint;
			}
			set
			{
				if (showHint != value)
				{
					showHint = value;
					NotifyPropertyChanged("ShowHint");
				}
			}
		}

		#endregion

		#region Constructors

		public LocationsViewModel(Page page, Models.Travel travel)
			: base(page)
		{
			LocationsPanelViewModel = new PanelViewModel(travel.Description, Resource("lbl_travels_my_travels_place"));
			HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_travels_locations_hint_message"));

		    this.travel = travel;

			NewLabel = Resource("lbl_model_new");
			NewIcon = "add.png";

			New = new CommandViewModel(async () =>
			{
				var view = new LocationFormView();
				// The new location is linked to this travel through TravelID before the form
				// opens.
				var viewModel = new NewLocationViewModel(view, new Models.Location { TravelID = travel.ID });
				view.BindingContext = viewModel;
				viewModel.ModelCreated += (sender, model) =>
				{
					// The location is added to both lists so that Show can later find it by ID.
					this.model.Add((Models.Location)model);
					var x = new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ((Models.Location)model).ID, ((Models.Location)model).Description, new CommandViewModel(Show, ((Models.Location)model).ID), default(Color));
					locations.Add(x);

					ShowHint = false;
				};
				await Page.Navigation.PushAsync(view);
			});
		}

		#endregion

		#region Methods

		private async void LoadData()
		{
			IsBusy = true;

		    model = await new MyTravelsBusiness().GetLocations(travel.ID);
			var items = new ObservableCollection<ImageButtonViewModel>();
			foreach (var location in model)
			{
				items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", location.ID, location.Description, new CommandViewModel(Show, location.ID), default(Color)));
			}
			Locations = items;

			// When zero locations are returned, Count is 0, so ShowHint becomes true and the hint
			// panel applies.
			ShowHint = Locations.Count <= 0;

			IsNotBusy = true;
		}

		private async Task Show(int id)
		{
			var business = new MyTravelsBusiness();
			// SingleOrDefault yields null when no entry has the ID and throws if more than one
			// entry does.
			var location = model.SingleOrDefault(x => x.ID == id);

			var view = new ShowLocationView();
			var viewModel = new ShowLocationViewModel(view, location);

			viewModel.ModelDeleted += (sender, args) =>
			{
				ImageButtonViewModel vml = null;
				Models.Location location2 = null;
				// Scans the whole list; if several entries share the ID, the last match wins.
				foreach (Models.Location loc in model)
				{
					if (loc.ID == ((Models.Location)args).ID)
					{
						location2 = loc;
						vml = Locations.SingleOrDefault(x => x.ID == loc.ID);
					}
				}

				// Nothing is removed when the deleted ID has no matching button in Locations.
				if (vml != null)
				{
					model.Remove(location2);

					Locations.Remove(vml);
					ShowHint = Locations.Count <= 0;
				}
			};
			viewModel.ModelUpdated += (sender, args) =>
			{
				ImageButtonViewModel vml = null;
				Models.Location location2 = null;
				foreach (Models.Location loc in model)
				{
					if (loc.ID == ((Models.Location)args).ID)
					{
						location2 = loc;
						vml = Locations.SingleOrDefault(x => x.ID == loc.ID);
					}
				}

				if (vml != null)
				{
					// The updated location replaces the old one, and its button is rebuilt at the
					// end of the list, so an edited entry moves to the bottom.
					model.Remove(location2);
					model.Add((Models.Location)args );

					Locations.Remove(vml);
					locations.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ((Models.Location)args ).ID, ((Models.Location)args).Description, new CommandViewModel(Show, ((Models.Location)args).ID), default(Color)));
				}
			};

			view.BindingContext = viewModel;
			await Page.Navigation.PushAsync(view);
		}

		#endregion
	}
}
