/*
 * Builds the view model behind a travel's detail page: two text panels and a three-entry menu for
 * hotels, excursions and transports. Each entry is an image button whose command creates the
 * matching view and view model over the inherited travel model and pushes it onto the page's
 * navigation stack. The menu is not built in the constructor. The first read of DetailItems calls
 * LoadData, which stores the finished list back through the setter.
 */
using System;
using System.Collections.ObjectModel;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursions;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail
{
	/// <summary>
	/// Detail page for a travel, listing entries for hotels, excursions and transports.
	/// </summary>
	public class TravelDetailViewModel : TravelFormViewModel
	{
		#region Sections UI elements 
		public PanelViewModel HintPanelViewModel { get; set; }
		public PanelViewModel DetailPanelViewModel { get; set; }

		#region List Views
		private ObservableCollection<ImageButtonViewModel> detailItems;
		public ObservableCollection<ImageButtonViewModel> DetailItems 
        {
			get { 
                // The items are built lazily on first read, so the first binding that asks for
                // them fills the list. Later reads return the same collection.
                if (this.detailItems == null)
                {
                    LoadData();
                }
				return this.detailItems; 
			}
			set
			{
				// Reassigning the same collection raises no change notification.
				if (this.detailItems != value)
				{
					this.detailItems = value;
					this.NotifyPropertyChanged("DetailItems");
				}
			}
		}
		#endregion

		#endregion
		/// <summary>
		/// The base constructor runs first, so the country picker and the Save and Undo commands
		/// are set up before these panels are created.
		/// </summary>
		public TravelDetailViewModel(Page page, MyTravelApp.Models.Travel travel)
            : base(page, travel)
		{  
            // The travel's description is passed as the first argument, paired with the place
            // label from resources.
            this.DetailPanelViewModel = new PanelViewModel( 
                travel.Description, 
                this.Resource("lbl_travels_my_travels_place"));


			this.HintPanelViewModel = new PanelViewModel(
				string.Empty,
				this.Resource("lbl_travels_travels_locations_hint_message"));
		}
		 
        private void LoadData()
        {
            var detailItems = new ObservableCollection<ImageButtonViewModel>();
            // All three entries use the same two image files and differ only in their label and
            // the page they open.
            detailItems.Add( 
				new ImageButtonViewModel( 
                    "emergency_numbers_button.png", 
                    "elmelia_icon_right.png", 
                    this.Resource("lbl_travels_location_hotel"),
                    new CommandViewModel(async () =>
					{ 
						var view = new HotelsView();
						var viewModel = new HotelsViewModel(view, this.model); 
						view.BindingContext = viewModel; 
						// Each tap builds a new view and view model, and the binding context is
						// set before the push so the page is already bound when it appears.
						await this.Page.Navigation.PushAsync(view);
					})));

            detailItems.Add( 
				new ImageButtonViewModel( 
                    "emergency_numbers_button.png", 
                    "elmelia_icon_right.png", 
                    this.Resource("lbl_travels_detail_excursions"),
					new CommandViewModel(async () =>
					{
						var view = new ExcursionsView();
						var viewModel = new ExcursionsViewModel(view, this.model);
						view.BindingContext = viewModel;
						await this.Page.Navigation.PushAsync(view);
					})));
      
			detailItems.Add( 
				new ImageButtonViewModel( 
                    "emergency_numbers_button.png", 
                    "elmelia_icon_right.png", 
                    this.Resource("lbl_travels_detail_transports"),
					new CommandViewModel(async () =>
					{
						// This entry follows the same steps as the other two: a new view, a view
						// model over the same travel, the binding, then the push.
						var detailview = new TransportsView();
						var detailviewModel = new TransportsViewModel(detailview, this.model);
						detailview.BindingContext = detailviewModel;
						await this.Page.Navigation.PushAsync(detailview);
					})));
            
			// Assigning through the setter raises DetailItems, although the getter already returns
			// the new collection to the caller that triggered the load.
			this.DetailItems = detailItems;
        }
    }
}
