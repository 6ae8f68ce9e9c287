/*
 * Edits an existing checklist with the shared form. The section label is switched to the edit
 * title. Save validates, copies the description, sends the update, and on success hands the result
 * to setResult before popping the page. A null result keeps the page open and shows an error
 * alert.
 */
using System;
using System.Threading.Tasks;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Reply.Forms.Models;
using MyTravelApp.MVVM.Pages.MyTravels;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist
{
	public class EditCheckListViewModel : CheckListFormViewModel
	{
		public EditCheckListViewModel(Page page, CheckList model):base(page, model){
			this.CheckListPanelViewModel.Label = Resource ("lbl_travels_travels_checklist_edit_section");
		}

		public override async Task DoSave(CheckList checkList){
			var validation = this.Validate ();

			if(validation.Valid) {
				await base.DoSave (checkList);

				var business = new MyTravelsBusiness ();
				var result = await business.UpdateCheckList (checkList);

				if (result != null) {
					this.setResult (result);
					await Page.Navigation.PopAsync ();
				} else {
					await Page.DisplayAlert (Resource ("lbl_dialog_error_title"), 
						Resource ("lbl_travels_location_save_error"), 
						Resource ("lbl_dialog_error_confirm"));
				}
			} else {
				await this.DisplayDefaultValidationError (validation);
			}
		} 
	}
}
