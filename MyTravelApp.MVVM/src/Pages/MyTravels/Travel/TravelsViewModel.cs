/*
 * Shows the user's travels as image buttons and keeps two lists in step: model holds the Travel
 * objects and Travels holds one button per travel, matched by ID. LoadData fills both lists. New
 * opens the new-travel page and appends what it creates. Show opens a travel's detail page and
 * removes that travel from both lists when it is deleted there. ShowHint is true when the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Events;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public class TravelsViewModel : MyTravelViewModel
	{
		/// <summary>
		/// Matches Travels by ID, so every add or remove must touch both lists.
		/// </summary>
		private List<MyTravelApp.Models.Travel> model;
		private bool showHint;
		private ObservableCollection<ImageButtonViewModel> travels;

		#region Navigation UI elements
		public ICommand New { get; set; }
		public String NewLabel { get; set; }
		public String NewIcon { get; set; }
		public String Title { get; set; }
		#endregion

		#region Sections UI elements 
		public PanelViewModel HintPanelViewModel { get; set; }
		public bool ShowHint {
            get { 
                return this.showHint; 
            } 
            set { 
                if (this.showHint != value)
                {
                    this.showHint = value;
                    NotifyPropertyChanged("ShowHint");
                }
            } 
        }
        public PanelViewModel TravelsPanelViewModel { get; set; }

		#region List Views
		public ObservableCollection<ImageButtonViewModel> Travels 
        {
			get { return this.travels; }
			set
			{
				if (this.travels != value)
				{
					this.travels = value;
					this.NotifyPropertyChanged("Travels");
				}
			}
		}
		#endregion

		#endregion
		public TravelsViewModel(Page page)
            : base(page)
        {
			// PanelViewModels
			this.TravelsPanelViewModel = new PanelViewModel(
				this.Resource("lbl_travels_travels_list_title"), string.Empty);


			this.HintPanelViewModel = new PanelViewModel(
				string.Empty, 
				this.Resource("lbl_travels_travels_hint_message")); 


			// content 
			this.Title = this.Resource("lbl_travels_travels_list");

            // GoTo new View
            this.NewLabel = this.Resource("lbl_model_new");
            this.NewIcon = "add.png"; 

			LoadData();
            // ViewModels

            this.New = new CommandViewModel(async () =>
            {
                var newTravelView = new MyTravelApp.MVVM.Pages.MyTravels.Travel.NewTravelView();
                var newTravelViewModel = new NewTravelViewModel(newTravelView, new Models.Travel());
                newTravelView.BindingContext = newTravelViewModel;
                // Runs when the new-travel page reports its result; adding to both lists keeps
                // them matched, and the hint is hidden since at least one travel now exists.
                newTravelViewModel.ModelCreated += (sender, args) =>
                {
                    var id = ((Models.Travel)args).ID;

                    model.Add((Models.Travel)args);
					var resultImageButtonViewModel =
						new ImageButtonViewModel(
							"emergency_numbers_button.png",
							"elmelia_icon_right.png",
                            ((Models.Travel)args).ID,
							((Models.Travel)args).Description,
							new CommandViewModel(this.Show, id)); 
					Travels.Add(resultImageButtonViewModel);
                    ShowHint = false;
                };
                await this.Page.Navigation.PushAsync(newTravelView);
            });
        }

		async private void LoadData()
		{
			this.IsBusy = true;

			this.model = await new MyTravelsBusiness().GetTravels();

			var travels = new ObservableCollection<ImageButtonViewModel>();
			foreach (var item in this.model)
			{
				var resultImageButtonViewModel = 
					new ImageButtonViewModel( 
						"emergency_numbers_button.png", 
						"elmelia_icon_right.png", 
						item.ID, 
						item.Description, 
						new CommandViewModel(this.Show, item.ID)); 
				travels.Add(resultImageButtonViewModel);
			}
			this.IsNotBusy = true;
			// Travels is built in full and assigned once, then ShowHint follows its count; for
			// example, zero travels show the hint.
			this.Travels = travels;
			ShowHint = this.Travels.Count <= 0;
		}

		/// <summary>
		/// Finds the travel in model by ID; SingleOrDefault throws if two travels share the ID and
		/// yields null if none does. It then pushes a ShowTravelView bound to a new
		/// ShowTravelViewModel.
		/// </summary>
		async private Task Show(int id)
        {
			// search related travel for id 
			var mTravel = this.model.SingleOrDefault(x => x.ID == id);

			// open the detail view
			var view = new MyTravelApp.MVVM.Pages.MyTravels.Travel.ShowTravelView();
            var viewModel = new ShowTravelViewModel(view, mTravel);
            // Finds the deleted travel by ID in model and its button in Travels. Both are removed
            // together only when the button was found, and the hint shows again once the list is
            // empty.
            viewModel.ModelDeleted += (sender, args) =>
            {
				ImageButtonViewModel itemToRemove = null;
				Models.Travel travelToRemove = null;
				foreach (var item in this.model)
				{
					if (item.ID == ((Models.Travel)args).ID)
					{
						travelToRemove = item;
						itemToRemove = this.Travels.SingleOrDefault(x => x.ID == item.ID);
					}
				}

				// remove that one from internal model and view-model lists
				if (itemToRemove != null)
				{
					this.model.Remove(travelToRemove);
					this.Travels.Remove(itemToRemove);
					ShowHint = this.Travels.Count <= 0;
				}
            };
            // The binding and the delete handler are set before the push, so the page opens with
            // its data and deletions are caught.
            view.BindingContext = viewModel;
            await this.Page.Navigation.PushAsync(view);
        }
	}
}
