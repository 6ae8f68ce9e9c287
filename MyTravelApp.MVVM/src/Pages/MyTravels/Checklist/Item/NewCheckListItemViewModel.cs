/*
 * Creation variant of the checklist-item form, with the same validate, copy and persist flow as
 * editing but through AddCheckListItem. A non-null result goes to setResult before the page is
 * popped. A null result or failed validation shows an alert, and the page stays open.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Reply.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item
{
	public class NewCheckListItemViewModel : CheckListItemFormViewModel
	{
		public NewCheckListItemViewModel(Page page, CheckListItem model) : base(page, model)
		{
			
		}

		public override async Task DoSave(CheckListItem checkListItem)
		{
			BaseValidationResult validation = Validate();

			if (validation.Valid)
			{
				await base.DoSave(checkListItem);

				var result = await new MyTravelsBusiness().AddCheckListItem(checkListItem);
			
				if (result != null)
				{
					setResult(result);
					await Page.Navigation.PopAsync();
				}
				else
				{
					await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_travels_location_save_error"), Resource("lbl_dialog_error_confirm"));
				}
			}
			else
			{
				await DisplayDefaultValidationError(validation);
			}
		}
	}
}
