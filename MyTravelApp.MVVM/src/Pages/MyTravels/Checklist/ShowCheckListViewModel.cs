/*
 * Shows one checklist and its items as checkbox rows, loaded the first time CheckListItems is
 * read. Two lists are kept in step by item ID: items holds the CheckListItem models, and
 * checkListItems holds the row view models built from them. New and Show open child pages and
 * subscribe to their ModelCreated, ModelUpdated and ModelDeleted events to patch both lists in
 * place. The hint panel shows whenever no rows remain. Edit and Destroy act on the checklist
 * itself.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist
{
	public class ShowCheckListViewModel : CheckListFormViewModel
	{
		/// <summary>
		/// Backing models for the rows. This is null until LoadData finishes, and the row callbacks
		/// look entries up in it by ID.
		/// </summary>
		private List<CheckListItem> items;
		private ObservableCollection<CheckBoxImageButtonViewModel> checkListItems;

		public ObservableCollection<CheckBoxImageButtonViewModel> CheckListItems
		{
			get
			{
				// The first read starts loading and returns null. LoadData later assigns the list
				// through the setter, whose notification makes bindings read again.
				if (checkListItems == null)
				{
					LoadData();
				}
				return checkListItems;
			}
			set 
			{
				if (checkListItems != value) 
				{
					checkListItems = value;
					NotifyPropertyChanged();
				}
			}
		}

		public PanelViewModel HintPanelViewModel { get; set; }

		private bool showHint;

		public bool ShowHint 
		{
			get 
			{
				return showHint;
			}
			set 
			{
				if (showHint != value) {
					showHint = value;
					NotifyPropertyChanged();
				}
			}
		}

		public ShowCheckListViewModel(Page page, CheckList model) : base(page, model)
		{
			IsBusy = true;

			ShowCheckListPanelViewModel = new PanelViewModel(Resource("lbl_travels_travels_checklist_show"), model.Description);

			HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_travels_checklist_show_hint_message"));

			New = new CommandViewModel(async () =>
			{

				var pageNewCheckListItem = new CheckListItemFormView();
				var newCheckListItemModel = new NewCheckListItemViewModel(pageNewCheckListItem, new CheckListItem { CheckListID = model.ID });

				pageNewCheckListItem.BindingContext = newCheckListItemModel;
				newCheckListItemModel.ModelCreated += (sender, args) =>
				{
					items.Add((CheckListItem)args);
					// The new row is appended at the end and gets the same Show command and
					// checkbox callback as the rows built in LoadData.
					checkListItems.Add(new CheckBoxImageButtonViewModel("emergency_numbers_button.png", 
				        ((CheckListItem)args).Checked, 
				        ((CheckListItem)args).ID,
				        ((CheckListItem)args).Description, 
						new CommandViewModel(Show, ((CheckListItem)args).ID),
				        UpdateCheckListItem));
					ShowHint = false;
				};
				
				// Navigation is dispatched to the main thread and not awaited, so the command
				// completes before the page is pushed.
				Device.BeginInvokeOnMainThread(() =>  
				{

						Page.Navigation.PushAsync(pageNewCheckListItem);
					
				});
				
			});

			Edit = new CommandViewModel(async () =>
			{
				var pageEditCheckList = new CheckListFormView();
				var editCheckListModel = new EditCheckListViewModel(pageEditCheckList, CheckList.Clone(this.model));

				pageEditCheckList.BindingContext = editCheckListModel;
				editCheckListModel.ModelUpdated += (sender, args) =>
				{
					// this.model is replaced only once the edit page reports an update; that page
					// is given CheckList.Clone(this.model).
					this.model = (CheckList)args;
					ShowCheckListPanelViewModel.Description = ((CheckList)args).Description;
					Description = ((CheckList)args).Description;
					setResult(args);
				};

				await Page.Navigation.PushAsync(pageEditCheckList);

			});

			Destroy = new CommandViewModel(async () =>
			{
				if (await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_travels_travels_checklist_erase_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no")))
				{
					var result = await new MyTravelsBusiness().RemoveCheckListAsync(this.model);
					setResult(result);
			
					await Page.Navigation.PopAsync();
				}
			});
		}

		/// <summary>
		/// Callers cannot await this async void method, so completion shows only through the
		/// CheckListItems, ShowHint and IsNotBusy setters.
		/// </summary>
		async void LoadData()
		{
			items = await new MyTravelsBusiness().GetCheckListItems(model.ID);

			var list = new ObservableCollection<CheckBoxImageButtonViewModel>();
			foreach (var item in items)
			{
				list.Add(new CheckBoxImageButtonViewModel("emergency_numbers_button.png", 
				                                          item.Checked, 
				                                          item.ID,
				                                          item.Description, 
														  new CommandViewModel(Show, item.ID), 
				                                          UpdateCheckListItem));
			}

			CheckListItems = list;

			// For example, a checklist with no items gives zero rows and shows the hint, while one
			// or more rows hide it.
			ShowHint = CheckListItems.Count <= 0;

			IsNotBusy = true;
		}

		/// <summary>
		/// Checkbox callback: finds the model behind the row by ID, copies the row's checked state
		/// onto it and persists it through the business layer.
		/// </summary>
		async void UpdateCheckListItem(CheckBoxImageButtonViewModel vm)
		{
			var business = new MyTravelsBusiness();
			var id = vm.ID;
			var item = items.SingleOrDefault(x => x.ID == id);
			item.Checked = vm.Checked;
			await business.UpdateCheckListItem(item);
		}

		/// <summary>
		/// Opens the detail page for the item with this ID, passing a clone, and patches both lists
		/// when that page reports an update or a deletion.
		/// </summary>
		async Task Show(int id)
		{
			MyTravelsBusiness business = new MyTravelsBusiness();
			var item = items.SingleOrDefault(x => x.ID == id);
			var pageCheckListItem = new ShowCheckListItemView();
			var itemModel = new ShowCheckListItemViewModel(pageCheckListItem, CheckListItem.Clone(item));
			pageCheckListItem.BindingContext = itemModel;

			itemModel.ModelUpdated += (sender, args) =>
			{
				CheckBoxImageButtonViewModel oldItem = null;
				CheckListItem oldItemModel = null;
				// The loop does not stop at a match, so if several rows shared an ID, the last one
				// would be chosen.
				foreach (var row in CheckListItems) 
				{
					if (row.ID == ((CheckListItem)args).ID)
					{
						oldItemModel = items.SingleOrDefault(x => x.ID == row.ID);
						oldItem = row;
					}
				}

				if (oldItem != null)
				{
					items.Remove(oldItemModel);
					items.Add((CheckListItem)args);
					// The updated row is re-added at the end, which changes the order: rows A, B,
					// C with A updated become B, C, A.
					CheckListItems.Remove(oldItem);
					CheckListItems.Add(new CheckBoxImageButtonViewModel("emergency_numbers_button.png", 
				        ((CheckListItem)args).Checked, 
				        ((CheckListItem)args).ID,
				        ((CheckListItem)args).Description, 
						new CommandViewModel(Show, ((CheckListItem)args).ID),
				        UpdateCheckListItem));
				}
			};

			itemModel.ModelDeleted += (sender, args) =>
			{
				CheckBoxImageButtonViewModel itemModelToRemove = null;
				CheckListItem itemToRemove = null;
				foreach (var row in CheckListItems) 
				{
					if (row.ID == ((CheckListItem)args).ID)
					{
						itemToRemove = items.SingleOrDefault(x => x.ID == row.ID);
						itemModelToRemove = row;
					}
				}
					
				if (itemModelToRemove != null)
				{
					items.Remove(itemToRemove);
					CheckListItems.Remove(itemModelToRemove);
					ShowHint = CheckListItems.Count <= 0;
				}
			};
			await Page.Navigation.PushAsync(pageCheckListItem);
		}
	}
}
