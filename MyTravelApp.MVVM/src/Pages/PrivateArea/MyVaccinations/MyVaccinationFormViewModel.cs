/*
 * Provides the shared form for adding or editing a vaccination. The constructor seeds one input
 * view model per field from the given model. The Save command writes those inputs back into that
 * same model instance through DoSave, which subclasses override to validate and persist. Undo only
 * pops the page.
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
    public class MyVaccinationFormViewModel : MyVaccinationViewModel
    {
        public PanelViewModel MyVaccinationPanelViewModel { get; set; }
        public TextInputPanelViewModel DescriptionTextViewModel { get; set; }
        public DateInputPanelViewModel DateViewModel { get; set; }
        public DateInputPanelViewModel ExpirationDateViewModel { get; set; }
        /// <summary>
        /// This is a date input; its Date is copied into Memo on save.
        /// </summary>
        public DateInputPanelViewModel MemoTextViewModel { get; set; }
        public TextInputPanelViewModel NoteTextViewModel { get; set; }
        public PanelViewModel ShowMyVaccinationPanelViewModel { get; set; }


        public PanelViewModel DatePanelViewModel { get; set; }
        public PanelViewModel ExpirationPanelViewModel { get; set; }
        public PanelViewModel MemoPanelViewModel { get; set; }
        public PanelViewModel NotePanelViewModel { get; set; }


        /// <summary>
        /// Copies each input back into the given model but does not validate or persist. The
        /// awaited empty task only makes the method awaitable, so overrides call it first and then
        /// store the result.
        /// </summary>
        public virtual async Task DoSave(UserVaccination userVaccination)
        {
            userVaccination.Description = this.DescriptionTextViewModel.Text;
            userVaccination.Date = this.DateViewModel.Date;
            userVaccination.Expiration = this.ExpirationDateViewModel.Date;
            userVaccination.Memo = this.MemoTextViewModel.Date;
            userVaccination.Note = this.NoteTextViewModel.Text;
            await Task.Run(() => { });
        }

        public virtual async Task DoUndo()
        {
            await this.Page.Navigation.PopAsync();
        }

        /// <summary>
        /// model must not be null, since every input reads its initial value from it.
        /// </summary>
        public MyVaccinationFormViewModel(Page page, UserVaccination model)
            : base(page, model)
        {

            this.MyVaccinationPanelViewModel = new PanelViewModel(this.Resource("lbl_private_myvaccination_add_section"), string.Empty);
            this.DescriptionTextViewModel = new TextInputPanelViewModel(model.Description, this.Resource("lbl_private_myvaccination_vaccination_description"), true,
                this.Resource("lbl_private_myvaccination_vaccination_description"), Keyboard.Default, true, null);
            this.DateViewModel = new DateInputPanelViewModel(model.Date, this.Resource("lbl_private_myvaccination_vaccination_date"), true, this.Resource("lbl_policy_add_dateofbirth_format"), true);
            this.ExpirationDateViewModel = new DateInputPanelViewModel(model.Expiration, this.Resource("lbl_private_myvaccination_vaccination_expiration"), true, this.Resource("lbl_policy_add_dateofbirth_format"), true);
            // Memo and Note are built like the other inputs, but with the last flag false, unlike
            // Description, Date and Expiration.
            this.MemoTextViewModel = new DateInputPanelViewModel(model.Memo, this.Resource("lbl_private_myvaccination_vaccination_memo"), true, this.Resource("lbl_policy_add_dateofbirth_format"), false);
            this.NoteTextViewModel = new TextInputPanelViewModel(model.Note, this.Resource("lbl_private_myvaccination_vaccination_note"), true, this.Resource("lbl_private_myvaccination_vaccination_note"), Keyboard.Default, false, null);
           
            // The lambda captures the constructor's model, so each save writes into the instance
            // the form was opened with rather than into a new one.
            this.Save = new CommandViewModel(async () =>
            {
                await this.DoSave(model);
            });
            this.Undo = new CommandViewModel(async () =>
            {
                await this.DoUndo();
            });

        }
    }
}
