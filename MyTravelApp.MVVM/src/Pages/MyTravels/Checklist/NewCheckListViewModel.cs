/*
 * Creates a checklist with the shared form. Save validates, copies the description into the model
 * and adds it through the business layer. On success the page pop is started without awaiting and
 * the result goes to setResult; ChecklistsViewModel subscribes to this view model's ModelCreated
 * event. A null result shows an error and stays.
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
	public class NewCheckListViewModel : CheckListFormViewModel
	{
		public NewCheckListViewModel(Page page, CheckList model):base(page, model){
		}

		public override async Task DoSave(CheckList checkList){
			var validation = this.Validate ();

			if(validation.Valid) {
				await base.DoSave (checkList);

				var business = new MyTravelsBusiness ();
				var result = await business.AddCheckList (checkList);

				if (result != null) {
					Page.Navigation.PopAsync ();
					this.setResult (result);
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
