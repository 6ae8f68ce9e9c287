/*
 * Edits an existing ICE number. The constructor relabels the inherited panel for editing. Saving
 * validates, runs the base save, sends the record through UpdateUserIceNumber, then either passes
 * the stored result to setResult and leaves the page or shows a save error.
 */
using System;
using Xamarin.Forms;
using MyTravelApp.Business;
using Reply.Forms;
using System.Threading.Tasks;
using MyTravelApp.Models;


namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{

    public class EditIceNumberViewModel : IceNumberFormViewModel
    {


        public EditIceNumberViewModel(Page page, MyTravelApp.Models.UserIceNumber model) : base(page, model)
        {
            IceNumberPanelViewModel.Label = Resource("lbl_private_my_icenumber_edit_section");
        }

        public override async Task DoSave(MyTravelApp.Models.UserIceNumber iceNumber)
        {
            var validation = Validate();

            if (validation.Valid)
            {
                // The base save runs before the update request, so whatever it does to iceNumber
                // is in place when the request goes out.
                await base.DoSave(iceNumber);

                var privateAreaBusiness = new PrivateAreaBusiness();

                var saved = await privateAreaBusiness.UpdateUserIceNumber(iceNumber);

                // A null reply counts as a failed update, and the page stays open.
                if (saved != null)
                {
                    setResult(saved);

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
