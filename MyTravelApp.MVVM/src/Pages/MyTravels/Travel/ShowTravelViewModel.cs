/*
 * Shows one travel with a delete action and a menu of detail pages. DetailItems loads lazily on
 * first read and builds six buttons. Each button pushes a view bound to a new view model for the
 * same travel model: the travel detail, checklists, embassy, emergency, vaccination and
 * useful-infos views. Deleting asks for confirmation, removes the travel through the business
 * layer, passes on the returned travel and leaves the page.
 */
#region Import

using System.Collections.ObjectModel;
using MyTravelApp.Business;
using MyTravelApp.Models;
using MyTravelApp.MVVM.Pages.MyTravels.Checklist;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Embassy;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Emergency;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.UsefulInfos;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Vaccination;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

#endregion

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public class ShowTravelViewModel : TravelFormViewModel
	{
		#region Fields

		private ObservableCollection<ImageButtonViewModel> detailItems;

		#endregion

		#region Properties

		public ObservableCollection<ImageButtonViewModel> DetailItems
		{
			get
			{
				// LoadData contains no await, so it runs through to the setter here, and the first
				// read already returns the six items.
				if (detailItems == null) //not yet initialized
					LoadData();

				return detailItems;
			}
			set
			{
				if (detailItems != value)
				{
					detailItems = value;
					NotifyPropertyChanged("DetailItems");
				}
			}
		}

		#endregion

		#region Constructors

		public ShowTravelViewModel(Page page, Models.Travel travel)
			: base(page, travel)
		{
			// The panel shows the travel's description under a fixed title resource.
			TravelPanelViewModel = new PanelViewModel(Resource("lbl_travels_travel_title"), travel.Description);
			
			Destroy = new CommandViewModel(async () =>
			{
				// Declining the confirmation leaves the travel untouched and the page open.
				bool confirm = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_travels_my_travels_erase_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));
				if (confirm)
				{
				    // The business layer receives Models.Travel.Clone(model) rather than model
				    // itself. Whatever it returns is handed to setResult before the page is
				    // popped.
				    Models.Travel result = await new MyTravelsBusiness().RemoveTravelAsync(Models.Travel.Clone(model));
				    setResult(result);
					await Page.Navigation.PopAsync();
				}
			});
		}

		#endregion

		#region Methods

		private async void LoadData()
		{
			var items = new ObservableCollection<ImageButtonViewModel>();

		    // Every button uses the same two image files; only the label and the pushed page
		    // differ.
		    items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_travels_my_travels_place"), new CommandViewModel(async () =>
			{
				var view = new TravelDetailView();
				// Each command reads model when it is tapped, not when the list is built, so it
				// sees the travel's current state.
				var viewModel = new TravelDetailViewModel(view, model);
				view.BindingContext = viewModel;

				await Page.Navigation.PushAsync(view);
			})));
			items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_travels_my_travels_checklist"), new CommandViewModel(async () =>
			{
				var view = new ChecklistsView();
				var viewModel = new ChecklistsViewModel(view, model);
				view.BindingContext = viewModel;

				await Page.Navigation.PushAsync(view);
			})));
			items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_travels_my_travels_embassysearch"), new CommandViewModel(async () =>
			{
				var view = new EmbassyDetailView();
				var viewModel = new EmbassyDetailViewModel(view, model);
				view.BindingContext = viewModel;

				await Page.Navigation.PushAsync(view);
			})));
			items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_travels_my_travels_emergencynumber"), new CommandViewModel(async () =>
			{
				var view = new EmergencyDetailView();
				var viewModel = new EmergencyDetailViewModel(view, model);
				view.BindingContext = viewModel;

				await Page.Navigation.PushAsync(view);
			})));
			items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_travels_my_travels_vaccinations"), new CommandViewModel(async () =>
			{
				var view = new VaccinationDetailView();
				var viewModel = new VaccinationDetailViewModel(view, model);
				view.BindingContext = viewModel;

				await Page.Navigation.PushAsync(view);
			})));
			items.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_travels_my_travels_useful_infos"), new CommandViewModel(async () =>
			{
				var view = new UsefulInfosDetailView();
				var viewModel = new UsefulInfosDetailViewModel(view, model);
				view.BindingContext = viewModel;

				await Page.Navigation.PushAsync(view);
			})));

			// Assigned once, after all six items are added, so the setter raises a single change
			// notification.
			DetailItems = items;
		}

		#endregion
	}
}
