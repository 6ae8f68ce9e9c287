/*
 * Saves an edited vaccination record. Once the form validates, it copies the inputs into the model
 * and sends the update to the business layer. On success it passes the model to setResult and pops
 * back; on failure it shows an error dialog.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations
{
    public class EditMyVaccinationViewModel : MyVaccinationFormViewModel
    {
        public EditMyVaccinationViewModel(Page page, UserVaccination model)
            : base(page, model)
        {
			// Replaces the heading set by the base constructor, which uses the add-section label,
			// so the same form reads as an edit.
			this.MyVaccinationPanelViewModel.Label = this.Resource ("lbl_private_myvaccination_edit_section");
        }

        public override async Task DoSave(UserVaccination userVaccination)
        {
            var validation = this.Validate();
            if (validation.Valid)
            {
                // Must run before the update call, because the base method is what copies the form
                // fields into userVaccination.
                await base.DoSave(userVaccination);

                var result = await new PrivateAreaBusiness().UpdateMyVaccination(userVaccination);
                if (result != null)
                {
                    this.setResult(userVaccination);
                    await Page.Navigation.PopAsync();
                }
                else
                {
                    //manage the error
                    await Page.DisplayAlert(
                        this.Resource("lbl_dialog_error_title"),
                        this.Resource("lbl_travels_location_save_error"),
                        this.Resource("lbl_dialog_error_confirm")
                        );
                }
            }
            else
            {
                await DisplayDefaultValidationError(validation);
            }
        }
    }
}
