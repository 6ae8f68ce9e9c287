/*
 * Saves changes to an existing transport. It validates the form, copies the inputs onto the
 * transport and sends it to the business layer's update call. On success it reports the updated
 * object and closes the page; on failure it shows an error alert.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Models;
using System.Threading.Tasks;
using Xamarin.Forms;
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
    public class EditTransportViewModel : TransportFormViewModel
    {
        public EditTransportViewModel(Page page, Models.Transport model)
            : base(page, model)
        {
        }

        public override async Task DoSave(Models.Transport transport)
        {
            var validation = Validate();

            if (validation.Valid)
            {
                await base.DoSave(transport);

                // The update runs only after base.DoSave has written the form values onto
                // transport. A null result counts as failure and leaves the page open.
                var updatedTransport = await new MyTravelsBusiness().UpdateTransportAsync(transport);
                if (updatedTransport != null)
                {
                    setResult(updatedTransport);
                    await Page.Navigation.PopAsync();
                }
                else
                    await Page.DisplayAlert(Resource("lbl_dialog_error_title"),
                                            Resource("lbl_travels_location_save_error"),
                                            Resource("lbl_dialog_error_confirm")
                                           );
            }
            else
                await DisplayDefaultValidationError(validation);
        }
    }
}
