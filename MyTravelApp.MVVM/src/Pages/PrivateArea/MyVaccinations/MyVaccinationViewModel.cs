/*
 * View models for the user's vaccination records. MyVaccinationViewModel wraps one
 * UserVaccination, exposing its fields as properties that read and write the model directly, plus
 * labels and icons for the edit, delete, save, undo and new actions. NewMyVaccinationViewModel
 * validates the form, sends the record to PrivateAreaBusiness and hands the saved result to
 * setResult before leaving the page. ShowMyVaccinationViewModel shows the record in panels, opens
 * an edit form on UserVaccination.Clone and refreshes itself from the updated record, and deletes
 * the record after a confirmation; each outcome goes through setResult.
 */
using System;
using System.Windows.Input;
using Reply.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Attributes;
using Reply.Forms.ViewModels;
using Reply.Forms.Events;
using Reply.Forms.Models;
using XLabs.Platform.Services;
using Reply.Forms.Result;
using System.Threading.Tasks;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations
{
    /// <summary>
    /// Shared base for the vaccination pages; the five data properties below have no backing fields
    /// of their own, so whatever the view sets lands in model at once.
    /// </summary>
    public class MyVaccinationViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Protected so subclasses can swap the record, as ShowMyVaccinationViewModel does after an
        /// edit.
        /// </summary>
        protected UserVaccination model;

        /// <summary>
        /// Copied from the model once in the constructor and not refreshed when the model is later
        /// replaced.
        /// </summary>
        public Int32 ID { get; set; }

        #region Commands

        public ICommand Show { get; set; }

        public ICommand Edit { get; set; }

        public ICommand Destroy { get; set; }

        public ICommand Save { get; set; }

        public ICommand Undo { get; set; }

        public ICommand New { get; set; }

        #endregion Commands

        #region Commons

        public String EditLabel { get; set; }

        public String EditIcon { get; set; }

        public String DestroyLabel { get; set; }

        public String DestroyIcon { get; set; }

        public String SaveLabel { get; set; }

        public String SaveIcon { get; set; }

        public String UndoLabel { get; set; }

        public String UndoIcon { get; set; }

        public String NewLabel { get; set; }

        public String NewIcon { get; set; }

        #endregion Commons

        #region View

        public String DescriptionPlaceholder { get; set; }

        public String Description
        {
            get
            {
                return this.model.Description;
            }
            set
            {
                // Each setter writes and notifies only when the value actually differs, so binding
                // the same value again raises no PropertyChanged.
                if (this.model.Description != value)
                {
                    this.model.Description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public String DatePlaceholder { get; set; }

        public DateTime Date
        {
            get
            {
                return this.model.Date;
            }
            set
            {
                if (this.model.Date != value)
                {
                    this.model.Date = value;
                    NotifyPropertyChanged("Date");
                }
            }
        }

        public String ExpirationPlaceholder { get; set; }

        public DateTime Expiration
        {
            get
            {
                return this.model.Expiration;
            }
            set
            {
                if (this.model.Expiration != value)
                {
                    this.model.Expiration = value;
                    NotifyPropertyChanged("Expiration");
                }
            }
        }

        public String MemoPlaceholder { get; set; }

        /// <summary>
        /// Memo is a DateTime and is displayed with the same date format as Date and Expiration.
        /// </summary>
        public DateTime Memo
        {
            get
            {
                return this.model.Memo;
            }
            set
            {
                if (this.model.Memo != value)
                {
                    this.model.Memo = value;
                    NotifyPropertyChanged("Memo");
                }
            }
        }

        public String NotePlaceholder { get; set; }

        public String Note
        {
            get
            {
                return this.model.Note;
            }
            set
            {
                if (this.model.Note != value)
                {
                    this.model.Note = value;
                    NotifyPropertyChanged("Note");
                }
            }
        }

        public String DateFormat { get; set; }

        #endregion View

        public MyVaccinationViewModel(Page page, UserVaccination model)
            : base(page)
        {
            this.model = model;

            this.ID = model.ID;

            this.EditLabel = Resource("lbl_model_edit");
            this.DestroyLabel = Resource("lbl_model_destroy");
            this.SaveLabel = Resource("lbl_model_save");
            this.UndoLabel = Resource("lbl_model_undo");
            this.NewLabel = Resource("lbl_model_new");

            this.EditIcon = "edit.png";
            this.NewIcon = "add.png";
            this.UndoIcon = "cancel.png";
            this.DestroyIcon = "delete.png";
            this.SaveIcon = "check.png";

            // DateFormat is read from the same resource key the Show page uses to format its
            // dates.
            DateFormat = Resource("lbl_policy_add_dateofbirth_format");
        }
    }

    public class NewMyVaccinationViewModel : MyVaccinationFormViewModel
    {
        public NewMyVaccinationViewModel(Page page, UserVaccination model)
            : base(page, model)
        {
        }

        /// <summary>
        /// Saves a new record only after Validate passes; an invalid form shows the default
        /// validation message and nothing is sent.
        /// </summary>
        public override async Task DoSave(UserVaccination userVaccination)
        {
            var validation = this.Validate();

            if (validation.Valid)
            {
                // The base DoSave runs on userVaccination before it is handed to AddMyVaccination.
                await base.DoSave(userVaccination);

                UserVaccination result = null;

                var bsn = new PrivateAreaBusiness();
                result = await bsn.AddMyVaccination(userVaccination);

                // A null result counts as a failed save: an error alert is shown and the form
                // stays open for another attempt.
                if (result != null)
                {
                    // setResult is called before the page is popped, so the result is in place
                    // before navigation leaves this form.
                    this.setResult(result);
                    await Page.Navigation.PopAsync();
                }
                else
                {
                    await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_travels_location_save_error"), Resource("lbl_dialog_error_confirm"));
                }
            }
            else
                await this.DisplayDefaultValidationError(validation);
        }
    }

    public class ShowMyVaccinationViewModel : MyVaccinationFormViewModel
    {
        public ShowMyVaccinationViewModel(Page page, UserVaccination model)
            : base(page, model)
        {
            // Dates are turned into text here with the resource format string, so these panels
            // hold fixed text that has to be rebuilt by hand after an edit.
            this.ShowMyVaccinationPanelViewModel = new PanelViewModel(Resource("lbl_private_myvaccination_vaccination_title"), model.Description);
            this.DatePanelViewModel = new PanelViewModel(Resource("lbl_private_myvaccination_vaccination_date"), model.Date.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            this.ExpirationPanelViewModel = new PanelViewModel(Resource("lbl_private_myvaccination_vaccination_expiration"), model.Expiration.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            this.MemoPanelViewModel = new PanelViewModel(Resource("lbl_private_myvaccination_vaccination_memo"), model.Memo.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            this.NotePanelViewModel = new PanelViewModel(Resource("lbl_private_myvaccination_vaccination_note"), model.Note);

            this.Edit = new CommandViewModel(async () =>
            {
                MyVaccinationFormView view = new MyVaccinationFormView();
                // The edit form receives UserVaccination.Clone(this.model); this.model is only
                // replaced when the form raises ModelUpdated.
                EditMyVaccinationViewModel viewModel = new EditMyVaccinationViewModel(view, UserVaccination.Clone(this.model));
                view.BindingContext = viewModel;
                // On update the new record replaces model, each panel's Description is rebuilt
                // with the same formatting as the constructor, and the record is passed on through
                // setResult.
                viewModel.ModelUpdated += (sender, args) => {
                    this.model = (UserVaccination)args;

                    this.ShowMyVaccinationPanelViewModel.Description = ((UserVaccination)args).Description;
                    this.DatePanelViewModel.Description = ((UserVaccination)args).Date.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    this.ExpirationPanelViewModel.Description = ((UserVaccination)args).Expiration.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    this.MemoPanelViewModel.Description = ((UserVaccination)args).Memo.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    this.NotePanelViewModel.Description = ((UserVaccination)args).Note;

                    setResult((UserVaccination)args);
                };

                await Page.Navigation.PushAsync(view);
            });

            this.Destroy = new CommandViewModel(async () =>
            {
                // DisplayAlert with accept and cancel labels returns true only when the accept
                // button is pressed; cancelling leaves the record as it is.
                var result = await Page.DisplayAlert(
                    Resource("lbl_contacts_replay_confirm_title"),
                    Resource("lbl_private_myvaccination_erase_confirm"),
                    Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no")
                    );

                if (result)
                {
                    var bsn = new PrivateAreaBusiness();

                    // Whatever RemoveMyVaccination returns is passed to setResult, and then the
                    // detail page is popped.
                    UserVaccination removed = await bsn.RemoveMyVaccination(this.model);

                    setResult(removed);
                    await Page.Navigation.PopAsync();
                }
            });
        }
    }
}
