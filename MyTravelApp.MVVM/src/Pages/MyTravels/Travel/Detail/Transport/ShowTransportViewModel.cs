/*
 * Read-only detail page model for one transport: it fills one display panel per field from the
 * model and offers edit and delete commands. Edit opens a form bound to an EditTransportViewModel
 * that works on a clone. When that form reports an update, the panels and the held model are
 * refreshed and the result is passed on to this page's own listeners. Delete asks for
 * confirmation, removes a clone through the business layer, reports the result and closes the
 * page.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using System;
using Xamarin.Forms;
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
    class ShowTransportViewModel : TransportViewModel
    {
        public ShowTransportViewModel(Page page, Models.Transport model)
            : base(page, model)
        {
            ShowTransportPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport"), string.Empty);
            // Dates are formatted with a pattern taken from the resource strings, the same one the
            // form view model uses for its date inputs.
            DepartureDatePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_trasnport_departure_date"), model.StartDate.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            DeparturePlacePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_departure_place"), model.StartPlace);
            ArrivalDatePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_arrival_date"), model.ArrivalDate.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            ArrivalPlacePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_arrival_place"), model.ArrivalPlace);
            VoucherPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_voucher"), model.VoucherID);
            PhonePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_phone"), model.Phone);
            EmailPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_email"), model.Email);
            UrlPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_website"), model.Url);
            NotesPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_transport_note"), model.Note);

            Edit = new CommandViewModel(async () =>
            {
                TransportFormView form = new TransportFormView();
                // The form edits a clone, so values written onto it during a save that fails never
                // reach the model this page displays.
                EditTransportViewModel editModel = new EditTransportViewModel(form, Models.Transport.Clone(this.model));
                form.BindingContext = editModel;

                editModel.ModelUpdated += (sender, args) =>
                {
                    // The held model is replaced rather than patched, so a later edit or delete
                    // starts from the saved values. Each panel description is set one by one
                    // because the panels hold values copied at construction.
                    this.model = (Models.Transport)args;
                    DepartureDatePanelViewModel.Description = ((Models.Transport)args).StartDate.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    DeparturePlacePanelViewModel.Description = ((Models.Transport)args).StartPlace;
                    ArrivalDatePanelViewModel.Description = ((Models.Transport)args).ArrivalDate.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    ArrivalPlacePanelViewModel.Description = ((Models.Transport)args).ArrivalPlace;
                    VoucherPanelViewModel.Description = ((Models.Transport)args).VoucherID;
                    PhonePanelViewModel.Description = ((Models.Transport)args).Phone;
                    EmailPanelViewModel.Description = ((Models.Transport)args).Email;
                    UrlPanelViewModel.Description = ((Models.Transport)args).Url;
                    NotesPanelViewModel.Description = ((Models.Transport)args).Note;

                    setResult(args);
                };

                await Page.Navigation.PushAsync(form);
            });

            Destroy = new CommandViewModel(async () =>
            {
                if (await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"),
                    Resource("lbl_private_my_documents_erase_confirm"),
                    Resource("lbl_contacts_replay_confirm_yes"),
                    Resource("lbl_contacts_replay_confirm_no")))
                {
                    // Only reached when the user picks the confirm button, since DisplayAlert
                    // returns true for the accept choice.
                    var removedTransport = await new MyTravelsBusiness().RemoveTransportAsync(Models.Transport.Clone(this.model));

                    setResult(removedTransport);
                    await Page.Navigation.PopAsync();
                }
            });
        }
    }
}
