/*
 * Edits an existing location: DoSave validates the form, copies the inputs onto the location
 * through the base class, sends it to the business layer as an update, and then either passes the
 * result on and pops the page or shows a save error alert.
 */
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
	public class EditLocationViewModel : LocationFormViewModel
	{
		public EditLocationViewModel(Page page, Models.Location location)
			: base(page, location)
		{
			// Overrides the add-section panel set by the base constructor, which has already run
			// by this point.
			LocationPanelViewModel = new PanelViewModel(Resource("lbl_travels_location_edit_section"), string.Empty);
		}

		public override async Task DoSave(Models.Location location)
		{
			BaseValidationResult validation = Validate();
			if (validation.Valid)
			{
				await base.DoSave(location);

			    Models.Location locationResult =
			        await new MyTravelsBusiness().UpdateLocationAsync(location);
                if (locationResult != null)
				{
				    setResult(locationResult);
					await Page.Navigation.PopAsync();
				}
				else
					await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_travels_location_save_error"), Resource("lbl_dialog_error_confirm"));
			}
			else
				await DisplayDefaultValidationError(validation);
		}
	}
}
