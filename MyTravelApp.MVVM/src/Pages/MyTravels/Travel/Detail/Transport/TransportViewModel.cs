/*
 * Common state for the transport pages. It keeps the transport being shown or edited, its id, and
 * command slots with localized labels and icon file names for the edit, delete, save, undo and new
 * actions. The constructor fills only the labels, icons and id; derived view models assign the
 * commands and panels they use.
 */
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
    public class TransportViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Shared with subclasses, which read it to build their panels; the show page reassigns it
        /// after an edit.
        /// </summary>
        protected Models.Transport model;

        public int ID { get; set; }

        public ICommand Show { get; set; }

        public ICommand Edit { get; set; }

        public ICommand Destroy { get; set; }

        public ICommand Save { get; set; }

        public ICommand Undo { get; set; }

        public ICommand New { get; set; }

        public string EditLabel { get; set; }

        public string EditIcon { get; set; }

        public string DestroyLabel { get; set; }

        public string DestroyIcon { get; set; }

        public string SaveLabel { get; set; }

        public string SaveIcon { get; set; }

        public string UndoLabel { get; set; }

        public string UndoIcon { get; set; }

        public string NewLabel { get; set; }

        public string NewIcon { get; set; }

        /// <summary>
        /// Set to true only by the new-transport view model in this document; otherwise it stays
        /// false.
        /// </summary>
        public bool IsNew { get; set; }

        public PanelViewModel ShowTransportPanelViewModel { get; set; }
        public PanelViewModel DepartureDatePanelViewModel { get; set; }
        public PanelViewModel DeparturePlacePanelViewModel { get; set; }
        public PanelViewModel ArrivalDatePanelViewModel { get; set; }
        public PanelViewModel ArrivalPlacePanelViewModel { get; set; }
        public PanelViewModel VoucherPanelViewModel { get; set; }
        public PanelViewModel PhonePanelViewModel { get; set; }
        public PanelViewModel EmailPanelViewModel { get; set; }
        public PanelViewModel UrlPanelViewModel { get; set; }
        public PanelViewModel NotesPanelViewModel { get; set; }

        public TransportViewModel(Page page, Models.Transport model)
            : base(page)
        {
            this.model = model;

            // Copied once at construction, so it does not follow later reassignment of the model
            // field.
            ID = model.ID;

            EditLabel = Resource("lbl_model_edit");
            DestroyLabel = Resource("lbl_model_destroy");
            SaveLabel = Resource("lbl_model_save");
            UndoLabel = Resource("lbl_model_undo");
            NewLabel = Resource("lbl_model_new");

            EditIcon = "edit.png";
            NewIcon = "add.png";
            UndoIcon = "cancel.png";
            DestroyIcon = "delete.png";
            SaveIcon = "check.png";
        }
    }
}
