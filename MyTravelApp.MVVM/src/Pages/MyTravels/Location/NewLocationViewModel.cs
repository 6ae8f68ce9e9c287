/*
 * Adds a new location. After validation, the base DoSave copies the inputs onto the location and
 * the business layer adds it. A non-null result is passed on before the page is popped, a null
 * result shows a save error alert, and failed validation shows the default validation message.
 */
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
	public class NewLocationViewModel : LocationFormViewModel
	{
		#region Constructors

		public NewLocationViewModel(Page page, Models.Location location)
			: base(page, location)
		{

		}

		public override async Task DoSave(Models.Location location)
		{
			BaseValidationResult validation = Validate();
			if (validation.Valid)
			{
				await base.DoSave(location);

				Models.Location locationResult = await new MyTravelsBusiness().AddLocation(location);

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

		#endregion
	}
}
