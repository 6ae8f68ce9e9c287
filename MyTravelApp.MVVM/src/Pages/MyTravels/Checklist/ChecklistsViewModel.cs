/*
 * Lists the checklists of one travel and keeps that list in step with the pages it opens. LoadData
 * fetches the travel's checklists into model and rebuilds CheckLists as one button per entry, each
 * bound to Show with its ID. New opens a form whose ModelCreated handler appends to both lists and
 * opens the new checklist. Show opens a detail page whose ModelDeleted and ModelUpdated handlers
 * remove or replace the matching entries. The model list and the CheckLists rows are kept paired
 * by ID, and ShowHint follows whether CheckLists is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Reply.Forms.Models;
using MyTravelApp.MVVM.Pages.MyTravels;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist
{
	public class ChecklistsViewModel: MyTravelViewModel {
		private Models.Travel travel;
		/// <summary>
		/// Holds the checklist models behind the buttons; Show and both page handlers look entries
		/// up here by ID.
		/// </summary>
		private List<CheckList> model = new List<CheckList>();
		private ObservableCollection<ImageButtonViewModel> checkLists = new ObservableCollection<ImageButtonViewModel>();
		private bool showHint;

		public ICommand New { get; set; }
		public string NewLabel { get; set; }
		public string NewIcon { get; set; }

		public ObservableCollection<ImageButtonViewModel> CheckLists {
			get{ return checkLists; }
			set{ 
				if (checkLists != value) {
					checkLists = value;
					NotifyPropertyChanged ("CheckLists");
				}
			}
		}

		public PanelViewModel CheckListsPanelViewModel { get; set; }
		public PanelViewModel HintPanelViewModel { get; set; }

		public bool ShowHint {
			get{ return showHint; }
			set{ 
				if (showHint != value) {
					showHint = value;
					NotifyPropertyChanged ("ShowHint");
				}
			}
		}

		public ChecklistsViewModel(Page page, Models.Travel travel):base(page){
			CheckListsPanelViewModel = new PanelViewModel (travel.Description, Resource ("lbl_travels_my_travels_checklist"));
			HintPanelViewModel = new PanelViewModel (string.Empty, Resource ("lbl_travels_my_travels_checklist_hint_message"));

			this.travel = travel;
			NewLabel = Resource ("lbl_model_new");
			NewIcon = "add.png";

			// Set here and cleared at the end of LoadData.
			this.IsBusy = true;
			// Not awaited, so New can be run before model is loaded; ModelCreated then adds to
			// the empty lists.
			LoadData ();

			New = new CommandViewModel(async() => {
				var pageNewCheckList = new CheckListFormView();
				// The new checklist carries only its TravelID, so the form saves it under this
				// travel.
				var viewModel = new NewCheckListViewModel(pageNewCheckList, 
					new CheckList() {TravelID = travel.ID}
				);

				pageNewCheckList.BindingContext = viewModel;

				// Runs when the form reports a created checklist: the row is appended at the end,
				// the hint hides, and the detail page for the new ID opens on the main thread.
				viewModel.ModelCreated += delegate(BaseViewModel sender, BaseModel args) {
					model.Add((CheckList)args);
					var chckList = new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ((CheckList)args).ID, ((CheckList)args).Description, new CommandViewModel(Show, ((CheckList)args).ID));

					CheckLists.Add(chckList);

					ShowHint = false;

					Device.BeginInvokeOnMainThread (()=> {
						this.Show(((CheckList)args).ID);
					});
				};

				Device.BeginInvokeOnMainThread (()=> {
					Page.Navigation.PushAsync(pageNewCheckList);
				});
			});
		}

		private async void LoadData(){
			var business = new MyTravelsBusiness ();

			this.model = await business.GetCheckLists (travel.ID);

			// Assigning through the setter raises the CheckLists change before the rows are added
			// to the new collection.
			CheckLists = new ObservableCollection<ImageButtonViewModel> ();
			foreach (var chckList in this.model) {
				CheckLists.Add (new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", chckList.ID, chckList.Description, new CommandViewModel(Show, chckList.ID)));
			}

			// Example: a travel with no checklists gives Count 0, so the hint panel shows.
			ShowHint = CheckLists.Count <= 0;

			IsNotBusy = true;
		}

		private async Task Show(int id){
			var business = new MyTravelsBusiness ();
			// The ID is resolved against model, not CheckLists, so the entry must already be in
			// model; ModelCreated adds it there before calling Show.
			var checkList = this.model.SingleOrDefault (x => x.ID == id);

			var page = new ShowCheckListView();
			var viewModel = new ShowCheckListViewModel(page, CheckList.Clone(checkList));

			page.BindingContext = viewModel;

			// Finds the row with the deleted ID, removes it and its model entry, then shows the
			// hint if no rows remain; an ID with no row changes nothing.
			viewModel.ModelDeleted += delegate(BaseViewModel sender, BaseModel args) {
				ImageButtonViewModel toRemove = null;
				CheckList toRemoveCheck = null;

				foreach(var chckList in CheckLists){
					if(chckList.ID == ((CheckList)args).ID){
						toRemoveCheck = this.model.SingleOrDefault(x => x.ID == chckList.ID);
						toRemove = chckList;
					}
				}
					
				if(toRemove != null){
					this.model.Remove(toRemoveCheck);
					CheckLists.Remove(toRemove);

					ShowHint = CheckLists.Count <= 0;
				}
			};

			// Replaces the matching model entry and row with the updated checklist; the new row is
			// added at the end, so an edited checklist moves to the bottom of the list.
			viewModel.ModelUpdated += delegate(BaseViewModel sender, BaseModel args) {
				ImageButtonViewModel toRemvove = null;
				CheckList toRemoveCheck = null;

				foreach(var chckList in CheckLists){
					if(chckList.ID == ((CheckList)args).ID){
						toRemoveCheck = this.model.SingleOrDefault(x => x.ID == chckList.ID);
						toRemvove = chckList;
					}
				}

				if(toRemvove != null){

					this.model.Remove(toRemoveCheck);
					this.model.Add((CheckList)args);

					CheckLists.Remove(toRemvove);
					CheckLists.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ((CheckList)args).ID, ((CheckList)args).Description, new CommandViewModel(Show, ((CheckList)args).ID)));
				}
			};

			await Page.Navigation.PushAsync (page);
		}
	}
}
