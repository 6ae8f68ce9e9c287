/*
 * Holds one Document and exposes what every document page binds to: the picker's type list and
 * current choice, the command slots, their labels and icons, and the read-only panels. The
 * constructor stores the model, copies its ID and fills the labels and icons, but leaves the
 * commands, the type list and the panels unset. Choosing a type through SelectDocumentType writes
 * into the same model instance that derived form classes later fill and save, so both paths change
 * one shared record.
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
using System.Collections.ObjectModel;

using XLabs;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    /// <summary>
    /// Shared base for document pages: the record, the type picker state, the command labels and
    /// icons, and the read-only panels used by the show page.
    /// </summary>
    public class DocumentViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Protected and shared with derived classes; the picker setter and DoSave both write into
        /// this one instance, never a copy.
        /// </summary>
        protected Document model;

        /// <summary>
        /// Starts null and is not filled by the constructor, so a picker built from DocumentTypes
        /// before assignment gets null.
        /// </summary>
        private ObservableCollection<PickerItemViewModel> documentTypes;

        private PickerItemViewModel selectDocumentType;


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

        public Boolean IsNew { get; set; }

        #endregion Commons

        #region Vetrina
    
        /// <summary>
        /// None of these panels is assigned in this class, so each stays null until something sets
        /// it.
        /// </summary>
        public ImagePanelViewModel AttachmentPanelViewModel { get; set; }
        public PanelViewModel ShowDocumentPanelViewModel { get; set; }

        public PanelViewModel NumberPanelViewModel { get; set; }

        public PanelViewModel InstitutionPanelViewModel { get; set; }

        public PanelViewModel EmissionPanelViewModel { get; set; }

        public PanelViewModel ExpirationPanelViewModel { get; set; }

        public PanelViewModel NotePanelViewModel { get; set; }

        #endregion Vetrina

        #region  ViewModel

        public ObservableCollection<PickerItemViewModel> DocumentTypes
        {
            get
            {
                return this.documentTypes;
            }
            set
            {
                // Reference comparison: assigning the same collection again raises no notice, even
                // if its contents changed.
                if (this.documentTypes != value)
                {
                    documentTypes = value;
                    NotifyPropertyChanged("DocumentTypes");
                }
            }
        }

        /// <summary>
        /// Setting a type writes its ID and title into the model at once. The ID must be numeric or
        /// Int32.Parse throws, and a null selection throws on that same line.
        /// </summary>
        public PickerItemViewModel SelectDocumentType
        {
            get
            {
                return selectDocumentType;
            }
            set
            {
                // Reselecting the same item instance skips the notice and leaves the model
                // unchanged.
                if (this.selectDocumentType != value)
                {                
                    this.selectDocumentType = value;
                    // The notice is raised before the parse, so if the ID is not numeric the
                    // picker already holds the new item while the model keeps the old type.
                    NotifyPropertyChanged("SelectDocumentType");
                    model.DocumentTypeID = Int32.Parse(SelectDocumentType.ID);
                    model.Description = SelectDocumentType.Title;
                }
            }
        }

        #endregion View

        public DocumentViewModel(Page page, Document model): base(page)
        {
            this.model = model;

            // Copied once at construction; later changes to the model's ID do not update it.
            this.ID = model.ID;

            // Labels are read through Resource once, at construction, and are not refreshed later.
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
        }
    }
}
