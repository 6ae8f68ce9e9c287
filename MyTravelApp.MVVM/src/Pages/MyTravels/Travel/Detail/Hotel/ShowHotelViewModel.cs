/*
 * Read-only detail screen for one hotel. The constructor fills one label and value panel per
 * field, with dates formatted by a resource format string, and wires Edit and Destroy. Edit opens
 * the form on a clone. When that form reports an update, this screen swaps in the returned hotel,
 * refreshes every panel description and passes the hotel on through setResult. Destroy asks for
 * confirmation, removes the hotel through the business layer and pops the page.
 */
using Reply.Forms.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
    public class ShowHotelViewModel : HotelViewModel
    {

        public ShowHotelViewModel(Page page, MyTravelApp.Models.Hotel model)
            : base(page, model)
        {

            ShowHotelPanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_location_hotel"), string.Empty);
            CheckinPanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_checkin"), model.CheckIn.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            CheckoutPanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_checkout"), model.CheckOut.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            NameHotelPanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_name"), model.Name);
            AddressPanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_address"), model.Address);
            PhonePanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_phone"), model.Phone);
            EmailPanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_email"), model.Email);
            WebSitePanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_url"), model.Url);
            NotePanelViewModel = new Reply.Forms.Controls.PanelViewModel(Resource("lbl_travels_detail_hotel_notes"), model.Note);


            Edit = new Reply.Forms.ViewModels.CommandViewModel(async () =>
            {
               
              
                var view = new HotelFormView();
                // A clone keeps this screen's model unchanged if the user cancels or the save
                // fails.
                var viewModel = new EditHotelViewModel(view, MyTravelApp.Models.Hotel.Clone(this.model));
                view.BindingContext = viewModel;
                viewModel.ModelUpdated += (sender, args) =>
                {
                    // Replacing the model matters because a later Edit or Destroy then works from
                    // the updated hotel, not the one the screen opened with.
                    this.model = args as MyTravelApp.Models.Hotel;
                    CheckinPanelViewModel.Description = (args as MyTravelApp.Models.Hotel).CheckIn.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    CheckoutPanelViewModel.Description = (args as MyTravelApp.Models.Hotel).CheckOut.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    NameHotelPanelViewModel.Description = (args as MyTravelApp.Models.Hotel).Name;
                    AddressPanelViewModel.Description = (args as MyTravelApp.Models.Hotel).Address;
                    PhonePanelViewModel.Description = (args as MyTravelApp.Models.Hotel).Phone;
                    EmailPanelViewModel.Description = (args as MyTravelApp.Models.Hotel).Email;
                    WebSitePanelViewModel.Description = (args as MyTravelApp.Models.Hotel).Url;
                    NotePanelViewModel.Description = (args as MyTravelApp.Models.Hotel).Note;
                    setResult(args as MyTravelApp.Models.Hotel);
                };

                await Page.Navigation.PushAsync(view);
            });


            Destroy = new Reply.Forms.ViewModels.CommandViewModel(async () =>
            {
                // DisplayAlert returns true only when the accept button is chosen; otherwise
                // nothing happens.
                var result = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_private_my_documents_erase_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));

                if (result)
                {
                    // A clone of the current model is sent for removal. Whatever the business call
                    // returns is passed to setResult, and the page is popped in every case.
                    var hotelModel = await new MyTravelApp.Business.MyTravelsBusiness().RemoveHotelAsync(MyTravelApp.Models.Hotel.Clone(this.model));

                    setResult(hotelModel);
                    await Page.Navigation.PopAsync();
                }
            }); 

        }



    }
}
