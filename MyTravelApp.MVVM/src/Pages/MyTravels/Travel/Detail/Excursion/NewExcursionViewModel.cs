/*
 * Form view model for creating an excursion under a given travel. After validation it copies the
 * form fields into the model, stamps the travel ID and calls MyTravelsBusiness.AddExcursion. On a
 * non-null result it passes the excursion to setResult and leaves the page; otherwise it shows an
 * error and stays.
 */
using System.Threading.Tasks;
using MyTravelApp.Business;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion
{
    using Excursion = MyTravelApp.Models.Excursion;

    public class NewExcursionViewModel : ExcursionFormViewModel
    {
        private int travelId;

        public NewExcursionViewModel(Page page, Excursion model, int travelID) : base(page, model)
        {
            IsNew = true;
            this.travelId = travelID;
        }

        public override async Task DoSave(Excursion excursion)
        {
            var validation = Validate();

            if (validation.Valid)
            {

                await base.DoSave(excursion);

                Excursion newExcursion = null;

                // Set after base.DoSave, which copies only the form fields, so the excursion sent
                // to AddExcursion carries its owning travel.
                excursion.TravelID = travelId;

                newExcursion = await new MyTravelsBusiness().AddExcursion(excursion);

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
