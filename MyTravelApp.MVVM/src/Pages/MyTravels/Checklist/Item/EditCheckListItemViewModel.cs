/*
 * Edit variant of the checklist-item form. After validation it copies the inputs onto the item and
 * saves it through UpdateCheckListItem. On a non-null result it passes that result to setResult
 * and leaves the page. A null result shows an error alert and keeps the page open.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Reply.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item
{
	public class EditCheckListItemViewModel : CheckListItemFormViewModel
	{
		public EditCheckListItemViewModel(Page page, CheckListItem model) : base(page, model)
		{
			CheckListItemPanelViewModel.Label = Resource("lbl_travels_travels_list_item_edit_section");
		}

		public override async Task DoSave(CheckListItem item)
		{
			BaseValidationResult validation = Validate();

			if (validation.Valid)
			{
				await base.DoSave(item);
				var result = await new MyTravelsBusiness().UpdateCheckListItem(item);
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
