/*
 * Saves a brand-new hotel. After validation passes, the base class copies the form panels into the
 * hotel, the travel ID given at construction is attached, and the business layer adds it. A
 * non-null result goes to setResult and closes the form. A null result shows an error and leaves
 * the form open.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
    public class NewHotelViewModel : HotelFormViewModel
    {
        private int travelId;

        public NewHotelViewModel(Page page, MyTravelApp.Models.Hotel model, int travelID)
            : base(page, model)
        {
            IsNew = true;
            this.travelId = travelID;
        }

        public override async Task DoSave(MyTravelApp.Models.Hotel hotel)
        {
            var validation = Validate();
          

            if (validation.Valid)
            {
                await base.DoSave(hotel);
                MyTravelApp.Business.MyTravelsBusiness myTravelBusiness = new MyTravelsBusiness();

                MyTravelApp.Models.Hotel result = null;

                // Set just before the add call so the hotel is linked to the travel the form was
                // opened from.
                hotel.TravelID = travelId;
                result = await myTravelBusiness.AddHotel(hotel);

               

                if (result != null)
                {
                    setResult(result);
                    await Page.Navigation.PopAsync();
                }
                else
                    await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_travels_location_save_error"), Resource("lbl_dialog_error_confirm"));
            }
            else
            {
                await DisplayDefaultValidationError(validation);
            }
        }
    }
}
