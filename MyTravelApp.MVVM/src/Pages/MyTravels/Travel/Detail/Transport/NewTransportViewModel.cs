/*
 * Creates a transport for a given travel. On save it validates the form, copies the inputs onto
 * the model, attaches the travel id and passes the model to the business layer's add call. It then
 * reports the saved object and closes the page, or shows an error alert if nothing comes back.
 */
using MyTravelApp.Business;
using Reply.Forms.Models;
using System.Threading.Tasks;
using Xamarin.Forms;

using Model = MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
    public class NewTransportViewModel : TransportFormViewModel
    {
        /// <summary>
        /// Id of the travel the new transport belongs to, written onto the model just before it is
        /// added.
        /// </summary>
        private int travelId;

        public NewTransportViewModel(Page page, Model.Transport model, int travelID)
            : base(page, model)
        {
            IsNew = true;
            travelId = travelID;
        }

        public override async Task DoSave(Model.Transport transport)
        {
            var validation = Validate();

            if (validation.Valid)
            {
                await base.DoSave(transport);

                Model.Transport saved = null;
                transport.TravelID = travelId;
                saved = await new MyTravelsBusiness().AddTransport(transport);

                if (saved != null)
                {
                    setResult(saved);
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
