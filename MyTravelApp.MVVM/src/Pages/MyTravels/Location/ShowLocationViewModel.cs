/*
 * Shows a saved location read-only as seven labelled panels and offers edit and delete commands.
 * Edit opens a form on a copy of the location. When that form reports an update, this view model
 * adopts the updated model, refreshes every panel and passes the model on through setResult.
 * Delete asks for confirmation, removes the location through the business layer, reports the
 * returned model and navigates back.
 */
using Reply.Forms.Controls;
using Xamarin.Forms;
using Reply.Forms;
using Reply.Forms.ViewModels;
using MyTravelApp.Models;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
    public class ShowLocationViewModel : LocationViewModel
    {
        public ShowLocationViewModel(Page page, Models.Location model) : base(page, model)
        {
            this.ShowLocationPanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_description"), model.Description);
            this.HotelPanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_hotel"), model.Hotel);
            this.AddressPanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_address"), model.Address);
            this.PhonePanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_phone"), model.Phone);
            this.EmailPanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_email"), model.Email);
            this.UrlPanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_url"), model.Url);
            this.NotePanelViewModel = new PanelViewModel(this.Resource("lbl_travels_location_note"), model.Note);

            this.Edit = new CommandViewModel(async () =>
            {
                LocationFormView view = new LocationFormView();
                // The form works on a clone, so this.model and the panels change only when
                // ModelUpdated fires, not while the user is editing.
                EditLocationViewModel viewModel = new EditLocationViewModel(view, Models.Location.Clone(this.model));
                view.BindingContext = viewModel;

                viewModel.ModelUpdated += (BaseViewModel sender, Reply.Forms.Models.BaseModel args) =>
                {
                    // The model from the event replaces this.model, so a later edit or delete
                    // starts from the updated values.
                    this.model = (Models.Location)args;
                    this.ShowLocationPanelViewModel.Description = ((Models.Location)args).Description;
                    this.AddressPanelViewModel.Description = ((Models.Location)args).Address;
                    this.EmailPanelViewModel.Description = ((Models.Location)args).Email;
                    this.HotelPanelViewModel.Description = ((Models.Location)args).Hotel;
                    this.PhonePanelViewModel.Description = ((Models.Location)args).Phone;
                    this.UrlPanelViewModel.Description = ((Models.Location)args).Url;
                    this.NotePanelViewModel.Description = ((Models.Location)args).Note;

                    this.setResult(args);
                };

                await Page.Navigation.PushAsync(view);
            });

            this.Destroy = new CommandViewModel(async () =>
            {
                // DisplayAlert returns true only for the accept button; cancelling leaves the
                // location untouched.
                if (await Page.DisplayAlert(this.Resource("lbl_contacts_replay_confirm_title"), this.Resource("lbl_travels_location_erase_confirm"), this.Resource("lbl_contacts_replay_confirm_yes"), this.Resource("lbl_contacts_replay_confirm_no")))
                {
                    // setResult receives whatever the remove call returns, before the page is
                    // popped.
                    Models.Location result = await new MyTravelsBusiness().RemoveLocationAsync(Models.Location.Clone(this.model));
                    setResult(result);
                    await Page.Navigation.PopAsync();
                }
            });
        }
    }
}
