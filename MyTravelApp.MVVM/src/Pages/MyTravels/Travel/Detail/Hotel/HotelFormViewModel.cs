/*
 * Shared base for the hotel create and edit forms. The constructor builds one input panel per
 * hotel field, seeded from the given model, and wires the Save and Undo commands. Save calls the
 * virtual DoSave with that same model object. Subclasses validate and persist, while this class
 * only copies panel values into the hotel. Undo just pops the page and leaves the model alone.
 */
using Reply.Forms.Models;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
    public abstract class HotelFormViewModel : HotelViewModel
    {
       

        /// <summary>
        /// The date panels hold only the date part. The constructor seeds them from CheckIn.Date
        /// and CheckOut.Date, so any time of day on the model is dropped when the values are saved
        /// back.
        /// </summary>
        public Reply.Forms.Controls.DateInputPanelViewModel HotelCheckinDateViewModel { get; set; }
        public Reply.Forms.Controls.DateInputPanelViewModel HotelCheckoutDateViewModel { get; set; }
        public Reply.Forms.Controls.TextInputPanelViewModel HotelNameTextViewModel { get; set; }
        public Reply.Forms.Controls.TextInputPanelViewModel HotelAddressTextViewModel { get; set; }
        public Reply.Forms.Controls.TextInputPanelViewModel HotelPhoneNumberTextViewModel { get; set; }
        public Reply.Forms.Controls.TextInputPanelViewModel HotelEmailTextViewModel { get; set; }
        public Reply.Forms.Controls.TextInputPanelViewModel HotelWebSiteTextViewModel { get; set; }
        public Reply.Forms.Controls.TextInputPanelViewModel HotelNoteTextViewModel { get; set; }
        public Reply.Forms.Controls.PanelViewModel HotelPanelViewModel { get; set; }

        public virtual async Task DoUndo()
        {
            await Page.Navigation.PopAsync();
        }

        /// <summary>
        /// Writes every panel value onto the hotel in place. The subclasses call this only after
        /// validation passes and before sending the hotel to the business layer, so a failed
        /// validation leaves the model unchanged.
        /// </summary>
        public virtual async Task DoSave(MyTravelApp.Models.Hotel hotel)
        {
            hotel.CheckIn = HotelCheckinDateViewModel.Date;
            hotel.CheckOut = HotelCheckoutDateViewModel.Date;
            hotel.Name = HotelNameTextViewModel.Text;
            hotel.Address = HotelAddressTextViewModel.Text;
            hotel.Phone = HotelPhoneNumberTextViewModel.Text;
            hotel.Email = HotelEmailTextViewModel.Text;
            hotel.Url = HotelWebSiteTextViewModel.Text;
            hotel.Note = HotelNoteTextViewModel.Text;
            

            await Task.Run(() =>
            {
            });

        }       

        protected HotelFormViewModel(Page page, MyTravelApp.Models.Hotel model)
            : base(page, model)
        {
            HotelPanelViewModel = new Reply.Forms.Controls.PanelViewModel(string.Empty, Resource("lbl_travels_location_hotel"));
            HotelCheckinDateViewModel = new Reply.Forms.Controls.DateInputPanelViewModel(model.CheckIn.Date, Resource("lbl_travels_detail_hotel_checkin"), true, Resource("lbl_policy_add_dateofbirth_format"), false);
            HotelCheckoutDateViewModel = new Reply.Forms.Controls.DateInputPanelViewModel(model.CheckOut.Date, Resource("lbl_travels_detail_hotel_checkout"), true, Resource("lbl_policy_add_dateofbirth_format"), false);
            HotelNameTextViewModel = new Reply.Forms.Controls.TextInputPanelViewModel(model.Name, Resource("lbl_travels_detail_hotel_name"), true, Resource("lbl_travels_detail_hotel_name"), Keyboard.Default, true, null);
            HotelAddressTextViewModel = new Reply.Forms.Controls.TextInputPanelViewModel(model.Address, Resource("lbl_travels_detail_hotel_address"), true, Resource("lbl_travels_detail_hotel_address"), Keyboard.Default, false, null);
            HotelPhoneNumberTextViewModel = new Reply.Forms.Controls.TextInputPanelViewModel(model.Phone, Resource("lbl_travels_detail_hotel_phone"), true, Resource("lbl_travels_detail_hotel_phone"), Keyboard.Default, false, null);
            HotelEmailTextViewModel = new Reply.Forms.Controls.TextInputPanelViewModel(model.Email, Resource("lbl_travels_detail_hotel_email"), true, Resource("lbl_travels_detail_hotel_email"), Keyboard.Default, false, null);
            HotelWebSiteTextViewModel = new Reply.Forms.Controls.TextInputPanelViewModel(model.Url, Resource("lbl_travels_detail_hotel_url"), true, Resource("lbl_travels_detail_hotel_url"), Keyboard.Default, false, null);
            HotelNoteTextViewModel = new Reply.Forms.Controls.TextInputPanelViewModel(model.Note, Resource("lbl_travels_detail_hotel_notes"), true, Resource("lbl_travels_detail_hotel_notes"), Keyboard.Default, false, null);


            // The command captures the constructor's model, so each Save writes into the object
            // this view model was created with. Callers that pass a clone keep their own copy
            // untouched until a result comes back.
            Save = new Reply.Forms.ViewModels.CommandViewModel(async () =>
            {
                await DoSave(model);
            }); 
            Undo = new Reply.Forms.ViewModels.CommandViewModel(async () =>
            {
                await DoUndo();
            }); 
        }
    }
}
