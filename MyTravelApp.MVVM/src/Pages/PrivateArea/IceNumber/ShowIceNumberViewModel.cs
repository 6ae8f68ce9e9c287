/*
 * Drives the detail page for one ICE number: three panels show its description, number and note,
 * while Edit opens a form and Destroy deletes the record after confirmation. Both paths report
 * their outcome through setResult, and Edit also swaps the held record and refreshes the panels.
 */
using System;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
    /// <summary>
    /// ViewModel che gestisce la view ShowIceNumberView per la modifica e visualizzazione di icenumber
    /// </summary>
    public class ShowIceNumberViewModel : IceNumberFormViewModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ShowIceNumberViewModel(Page page, UserIceNumber model) : base(page, model)
		{
            ShowIceNumberPanelViewModel = new PanelViewModel(Resource("lbl_private_my_ice_numbers_title"), model.Description);
            NumberPanelViewModel = new PanelViewModel(Resource("lbl_private_my_icenumber_info_number"), model.Number);
            NotePanelViewModel = new PanelViewModel(Resource("lbl_private_my_icenumber_info_note"), model.Note);
            // rappresenta l'azione da effettuare quando si preme il bottone modifica nella pagina show
            Edit = new CommandViewModel(async () =>
            {
                var view = new IceNumberFormView();
                // The form is built from the currently held record, which an earlier edit on this
                // page may already have replaced.
                var viewModel = new EditIceNumberViewModel(view, UserIceNumber.Clone(this.model));
                view.BindingContext = viewModel;
                viewModel.ModelUpdated += (BaseViewModel sender, Reply.Forms.Models.BaseModel args) => {
                    // Replacing model makes later edits and deletes work on the saved record; the
                    // panels are refreshed by hand because the constructor filled them only once.
                    this.model = (UserIceNumber)args;
                    ShowIceNumberPanelViewModel.Description = ((UserIceNumber)args).Description;
                    NumberPanelViewModel.Description = ((UserIceNumber)args).Number;
                    NotePanelViewModel.Description = ((UserIceNumber)args).Note;
                    setResult((UserIceNumber)args);
                };
                await Page.Navigation.PushAsync(view);
            });

            // rappresenta l'azione da effettuare quando si preme il bottone elimina nella pagina show
            Destroy = new CommandViewModel(async () =>
            {
                // DisplayAlert returns true only when the yes button is chosen; otherwise nothing
                // happens and the page stays open.
                var result = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_private_my_ice_numbers_erase_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));

                if (result)
                {
                    // The record returned by the business call, not this.model, is what goes to
                    // setResult before the page closes.
                    UserIceNumber removed = await new PrivateAreaBusiness().RemoveUserIceNumber(this.model);
                    this.setResult(removed);
                    await Page.Navigation.PopAsync();
                }

            });
		}
	}
}
