/*
 * Saves an edited hotel. The form is validated first, then the base class copies the input panels
 * into the hotel and the business layer updates it. On success the result is passed to setResult
 * and the form page is popped.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
    public class EditHotelViewModel : HotelFormViewModel
    {

        public EditHotelViewModel(Page page, MyTravelApp.Models.Hotel model)
            : base(page, model)
        {

        }

        public override async Task DoSave(MyTravelApp.Models.Hotel hotel)
        {
            var validation = Validate();
            if (validation.Valid)
            {
                await base.DoSave(hotel);
                MyTravelApp.Models.Hotel result = await new MyTravelsBusiness().UpdateHotelAsync(hotel);
                // A null result counts as failure. The alert is shown and the page stays open with
                // the user's input, so Save can be tried again.
                if (result != null)
                {
                    setResult(result);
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
