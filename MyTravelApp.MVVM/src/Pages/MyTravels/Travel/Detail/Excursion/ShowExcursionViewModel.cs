/*
 * Read-only detail page for one excursion. The constructor turns each field into a label and
 * description panel, formatting both dates with the lbl_policy_add_dateofbirth_format resource.
 * Edit opens the form on the object returned by Excursion.Clone. When the form reports an update,
 * it swaps in the new model, refreshes each panel's description and forwards the excursion through
 * setResult. Destroy asks for confirmation, sends the removal to MyTravelsBusiness and passes its
 * result on before closing the page.
 */
using MyTravelApp.Business;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion
{
    using Excursion = MyTravelApp.Models.Excursion;

    internal class ShowExcursionViewModel : ExcursionViewModel
    {
        public ShowExcursionViewModel(Page page, Excursion model) : base(page, model)
        {
            ShowExcursionPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion"), string.Empty);
            DepartureDatePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_departure_date"), model.StartDate.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            DeparturePlacePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_departure_place"), model.StartPlace);
            ArrivalDatePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_arrival_date"), model.ArrivalDate.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            ArrivalPlacePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_arrival_place"), model.ArrivalPlace);
            VoucherPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_voucher"), model.VoucherID);
            PhonePanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_phone"), model.Phone);
            EmailPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_email"), model.Email);
            UrlPanelViewModel = new PanelViewModel(Resource("lbl_travels_detail_excursion_website"), model.Url);

            Edit = new CommandViewModel(async () =>
            {
                var excursionForm = new ExcursionFormView();
                // The form edits the result of Excursion.Clone rather than this.model, so this
                // page takes on the new values only through the ModelUpdated handler below.
                var viewmodel = new EditExcursionViewModel(excursionForm, MyTravelApp.Models.Excursion.Clone(this.model));
                excursionForm.BindingContext = viewmodel;
                // Subscribed before PushAsync so that the handler is in place before the user can
                // press Save.
                viewmodel.ModelUpdated +=
                    (sender, args) =>
                    {
                        // Replacing model makes later Edit and Destroy actions start from the
                        // updated excursion. Each panel is refreshed one field at a time because
                        // the panels were built from the old one.
                        this.model = (MyTravelApp.Models.Excursion)args;
                        DepartureDatePanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).StartDate.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                        DeparturePlacePanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).StartPlace;
                        ArrivalDatePanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).ArrivalDate.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                        ArrivalPlacePanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).ArrivalPlace;
                        VoucherPanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).VoucherID;
                        PhonePanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).Phone;
                        EmailPanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).Email;
                        UrlPanelViewModel.Description = ((MyTravelApp.Models.Excursion)args).Url;
                        // Passes the updated excursion on after the panels are refreshed; the
                        // excursions list subscribes to this page's ModelUpdated to redraw its
                        // entry.
                        setResult(args);
                    };
                await Page.Navigation.PushAsync(excursionForm);
            });

            Destroy = new CommandViewModel(async () =>
            {
                // DisplayAlert with accept and cancel texts returns true only when the accept
                // button is chosen, so declining leaves everything as is.
                if (await Page.DisplayAlert(
                    Resource("lbl_contacts_replay_confirm_title"),
                    Resource("lbl_private_my_documents_erase_confirm"),
                    Resource("lbl_contacts_replay_confirm_yes"),
                    Resource("lbl_contacts_replay_confirm_no")))
                {
                    var excursion = await new MyTravelsBusiness().RemoveExcursionAsync(MyTravelApp.Models.Excursion.Clone(this.model));
                    setResult(excursion);

                    await Page.Navigation.PopAsync();
                }
            });
        }
    }
}
