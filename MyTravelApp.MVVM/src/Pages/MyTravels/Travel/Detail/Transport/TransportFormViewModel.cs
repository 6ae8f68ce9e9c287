/*
 * Shared base for the transport create and edit forms. The constructor builds one input panel per
 * transport field, seeded from the model, and wires the Save and Undo commands. Save calls the
 * virtual DoSave with the model passed to the constructor. Subclasses validate, call this base
 * DoSave to copy the inputs back onto the transport, and then persist it. Undo just pops the page
 * without writing anything to the model.
 */
using MyTravelApp.Business;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;

using Model = MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
    public abstract class TransportFormViewModel : TransportViewModel
    {
        public PanelViewModel TransportPanelViewModel { get; set; }
        public DateInputPanelViewModel TransportDepartureDateViewModel { get; set; }
        public TextInputPanelViewModel TransportDeparturePlaceViewModel { get; set; }
        public DateInputPanelViewModel TransportArrivalDateViewModel { get; set; }
        public TextInputPanelViewModel TransportArrivalPlaceViewModel { get; set; }
        public TextInputPanelViewModel TransportVoucherViewModel { get; set; }
        public TextInputPanelViewModel TransportPhoneNumberTextViewModel { get; set; }
        public TextInputPanelViewModel TransportEmailTextViewModel { get; set; }
        public TextInputPanelViewModel TransportWebSiteTextViewModel { get; set; }
        public TextInputPanelViewModel TransporNoteTextViewModel { get; set; }

        /// <summary>
        /// Leaves the model untouched because inputs are only copied in DoSave, so backing out
        /// discards all edits.
        /// </summary>
        public virtual async Task DoUndo()
        {
            await Page.Navigation.PopAsync();
        }

        /// <summary>
        /// Copies every input panel's value onto the given transport, overwriting its fields. It
        /// neither validates nor saves, so callers must validate first and persist afterwards.
        /// </summary>
        public virtual async Task DoSave(Model.Transport transport)
        {
            transport.StartDate = TransportDepartureDateViewModel.Date;
            transport.StartPlace = TransportDeparturePlaceViewModel.Text;
            transport.ArrivalDate = TransportArrivalDateViewModel.Date;
            transport.ArrivalPlace = TransportArrivalPlaceViewModel.Text;
            transport.VoucherID = TransportVoucherViewModel.Text;
            transport.Phone = TransportPhoneNumberTextViewModel.Text;
            transport.Email = TransportEmailTextViewModel.Text;
            transport.Url = TransportWebSiteTextViewModel.Text;
            transport.Note = TransporNoteTextViewModel.Text;

            await Task.Run(() => { });
        }

        protected TransportFormViewModel(Page page, Model.Transport model)
            : base(page, model)
        {
            TransportPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_detail_transport"));
            // Each input starts from the model's current value, so an edit form opens pre-filled
            // and a new form starts from a fresh Transport's defaults.
            TransportDepartureDateViewModel = new DateInputPanelViewModel(model.StartDate, Resource("lbl_travels_detail_trasnport_departure_date"), true, Resource("lbl_policy_add_dateofbirth_format"), false);
            // Departure place is the only text input built with true as the last argument; every
            // other text input passes false.
            TransportDeparturePlaceViewModel = new TextInputPanelViewModel(model.StartPlace, Resource("lbl_travels_detail_transport_departure_place"), true, Resource("lbl_travels_detail_transport_departure_place"), Keyboard.Default, true);
            TransportArrivalDateViewModel = new DateInputPanelViewModel(model.ArrivalDate, Resource("lbl_travels_detail_transport_arrival_date"), true, Resource("lbl_policy_add_dateofbirth_format"), false);
            TransportArrivalPlaceViewModel = new TextInputPanelViewModel(model.ArrivalPlace, Resource("lbl_travels_detail_transport_arrival_place"), true, Resource("lbl_travels_detail_transport_arrival_place"), Keyboard.Default, false);
            TransportVoucherViewModel = new TextInputPanelViewModel(model.VoucherID, Resource("lbl_travels_detail_transport_voucher"), true, Resource("lbl_travels_detail_transport_voucher"), Keyboard.Default, false);
            TransportPhoneNumberTextViewModel = new TextInputPanelViewModel(model.Phone, Resource("lbl_travels_detail_transport_phone"), true, Resource("lbl_travels_detail_transport_phone"), Keyboard.Default, false);
            TransportEmailTextViewModel = new TextInputPanelViewModel(model.Email, Resource("lbl_travels_detail_transport_email"), true, Resource("lbl_travels_detail_transport_email"), Keyboard.Default, false);
            TransportWebSiteTextViewModel = new TextInputPanelViewModel(model.Url, Resource("lbl_travels_detail_transport_website"), true, Resource("lbl_travels_detail_transport_website"), Keyboard.Default, false);
            TransporNoteTextViewModel = new TextInputPanelViewModel(model.Note, Resource("lbl_travels_detail_transport_note"), true, Resource("lbl_travels_detail_transport_note"), Keyboard.Default, false);
            // The command captures the constructor's model, which is the same object held in the
            // base model field. DoSave therefore writes onto the instance the caller supplied,
            // which is a clone when editing.
            Save = new CommandViewModel(async () =>
            {
                await DoSave(model);
            });

            // Undo delegates to the virtual DoUndo so subclasses can change what cancelling does.
            Undo = new CommandViewModel(async () =>
            {
                await DoUndo();
            });
        }
    }
}
