using System;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Reply.Forms.Models;
using Reply.Forms.Delegates;
using MyTravelApp.MVVM.Pages.MyTravels;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist
{
	/// <summary>
	/// Detail screen for one checklist: delete asks for confirmation, and edit passes updates back
	/// to the list.
	/// </summary>
	public class ShowCheckListViewModel: CheckListViewModel {
		public ShowCheckListViewModel(Page page, CheckList model) : base (page, model){
			ShowCheckListPanelViewModel = new PanelViewModel(Resource ("lbl_travels_travels_checklist_show_section"), string.Empty);

			Destroy = new CommandViewModel (async () => {
				var action = await page.DisplayActionSheet (Resource ("lbl_travels_allert_title"), Resource ("lbl_dialog_cancel_title"), null, Resource ("lbl_dialog_confirm_title"));

				// Any other choice, including Cancel or dismissing the sheet, leaves the checklist
				// untouched.
				if (action == Resource ("lbl_dialog_confirm_title")) {
					var business = new MyTravelsBusiness ();
					await business.DeleteCheckList (model);
					// Reported whatever the outcome of the delete call, so the list removes the
					// entry even if the delete failed.
					this.setResult (model);
					await page.Navigation.PopAsync ();
				}
			});	

			Edit = new CommandViewModel(async () => {
				var pageCheckListEdit = new CheckListFormView();
				var viewModel = new EditCheckListViewModel(pageCheckListEdit, model);

				viewModel.ModelUpdated += delegate(BaseViewModel sender, BaseModel args) {
					// Passes the edit up to the list so it can replace its entry.
					this.setResult(args);
				};

				pageCheckListEdit.BindingContext = viewModel;

				Device.BeginInvokeOnMainThread (async ()=> {
					await Page.Navigation.PushAsync(pageCheckListEdit);
				});
			});	
		}
	}
}
