/*
 * Shared base for the add and edit excursion forms. The constructor builds one input panel view
 * model for each excursion field, each seeded from the given model. It binds Save to DoSave on
 * that same model instance and Undo to DoUndo. DoSave writes every field back from the panels into
 * the excursion, but it neither validates nor persists. The subclasses validate first, call it and
 * then store the result. Undo just leaves the page, so any typed values are dropped.
 */
using System.Threading.Tasks;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion
{
    using Excursion = MyTravelApp.Models.Excursion;

    public abstract class ExcursionFormViewModel : ExcursionViewModel
    {
        public DateInputPanelViewModel ExcursionDepartureDateViewModel { get; set; }

        public TextInputPanelViewModel ExcursionDeparturePlaceViewModel { get; set; }

        public DateInputPanelViewModel ExcursionArrivalDateViewModel { get; set; }

        public TextInputPanelViewModel ExcursionArrivalPlaceViewModel { get; set; }

        public TextInputPanelViewModel ExcursionVoucherViewModel { get; set; }

        public TextInputPanelViewModel ExcursionPhoneNumberTextViewModel { get; set; }

        public TextInputPanelViewModel ExcursionEmailTextViewModel { get; set; }

        public TextInputPanelViewModel ExcursionWebSiteTextViewModel { get; set; }

        public PanelViewModel ExcursionPanelViewModel { get; set; }

        protected ExcursionFormViewModel(Page page, Excursion model) : base(page, model)
        {
            ExcursionPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_detail_excursion"));
            // The date panels use the lbl_policy_add_dateofbirth_format resource as their format,
            // the same string the show page uses to print these dates.
            ExcursionDepartureDateViewModel = new DateInputPanelViewModel(model.StartDate, Resource("lbl_travels_detail_excursion_departure_date"), true, Resource("lbl_policy_add_dateofbirth_format"));
            // Only the departure place passes a Keyboard and a trailing true; the other text
            // panels use the shorter constructor.
            ExcursionDeparturePlaceViewModel = new TextInputPanelViewModel(model.StartPlace, Resource("lbl_travels_detail_excursion_departure_place"), true, Resource("lbl_travels_detail_excursion_departure_place"), Keyboard.Default, true);
            ExcursionArrivalDateViewModel = new DateInputPanelViewModel(model.ArrivalDate, Resource("lbl_travels_detail_excursion_arrival_date"), true, Resource("lbl_policy_add_dateofbirth_format"));
            ExcursionArrivalPlaceViewModel = new TextInputPanelViewModel(model.ArrivalPlace, Resource("lbl_travels_detail_excursion_arrival_place"), true, Resource("lbl_travels_detail_excursion_arrival_place"));
            ExcursionVoucherViewModel = new TextInputPanelViewModel(model.VoucherID, Resource("lbl_travels_detail_excursion_voucher"), true, Resource("lbl_travels_detail_excursion_voucher"));
            ExcursionPhoneNumberTextViewModel = new TextInputPanelViewModel(model.Phone, Resource("lbl_travels_detail_excursion_phone"), true, Resource("lbl_travels_detail_excursion_phone"));
            ExcursionEmailTextViewModel = new TextInputPanelViewModel(model.Email, Resource("lbl_travels_detail_excursion_email"), true, Resource("lbl_travels_detail_excursion_email"));
            ExcursionWebSiteTextViewModel = new TextInputPanelViewModel(model.Url, Resource("lbl_travels_detail_excursion_website"), true, Resource("lbl_travels_detail_excursion_website"));

            // The lambda captures the constructor's model, so Save always writes into that object
            // and not into whatever a detail page displays. In edit mode that object is the one
            // returned by Excursion.Clone, not the viewed excursion.
            Save = new CommandViewModel(async () => { await DoSave(model); });
            Undo = new CommandViewModel(async () => { await DoUndo(); });
        }

        public virtual async Task DoUndo()
        {
            await Page.Navigation.PopAsync();
        }

        /// <summary>
        /// Both subclasses override this and call it only after Validate passes. It copies the
        /// panel values but does not save them anywhere.
        /// </summary>
        public virtual async Task DoSave(Excursion excursion)
        {
            excursion.StartDate = ExcursionDepartureDateViewModel.Date;
            excursion.StartPlace = ExcursionDeparturePlaceViewModel.Text;
            excursion.ArrivalDate = ExcursionArrivalDateViewModel.Date;
            excursion.ArrivalPlace = ExcursionArrivalPlaceViewModel.Text;
            excursion.VoucherID = ExcursionVoucherViewModel.Text;
            excursion.Phone = ExcursionPhoneNumberTextViewModel.Text;
            excursion.Email = ExcursionEmailTextViewModel.Text;
            excursion.Url = ExcursionWebSiteTextViewModel.Text;
            await Task.Run(() => { });
        }
    }
}
