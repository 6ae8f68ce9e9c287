/*
 * Validates the edit form, copies the form's values into the excursion and sends it to
 * MyTravelsBusiness.UpdateExcursionAsync. A non-null result goes to setResult and the page is
 * popped. A null result shows an error dialog and keeps the form open.
 */
using System.Threading.Tasks;
using MyTravelApp.Business;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion
{
    using Excursion = MyTravelApp.Models.Excursion;

    public class EditExcursionViewModel : ExcursionFormViewModel
    {
        public EditExcursionViewModel(Page page, Excursion model) : base(page, model)
        {
        }

        public override async Task DoSave(Excursion excursion)
        {
            var validation = Validate();

            if (validation.Valid)
            {
                // Must run before the update call so that the excursion carries the edited values,
                // not its old ones.
                await base.DoSave(excursion);

                Excursion newExcursion = await new MyTravelsBusiness().UpdateExcursionAsync(excursion);

                if (newExcursion != null)
                {
                    setResult(newExcursion);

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
