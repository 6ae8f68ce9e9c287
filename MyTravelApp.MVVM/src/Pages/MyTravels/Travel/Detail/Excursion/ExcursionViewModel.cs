/*
 * Common state for every excursion page. It keeps the Excursion model and its ID, plus the
 * localized labels and icon file names for the Edit, Destroy, Save, Undo and New actions. It also
 * holds slots for the commands and the read-only panels. The constructor only fills labels and
 * icons. ShowExcursionViewModel assigns Edit, Destroy and the panel view models, while
 * ExcursionFormViewModel assigns Save and Undo.
 */
using System.Windows.Input;
using Reply.Forms.Controls;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion
{
    using Excursion = MyTravelApp.Models.Excursion;

    public class ExcursionViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Protected so that derived classes can replace it; ShowExcursionViewModel reassigns it
        /// after each successful edit.
        /// </summary>
        protected Excursion model;

        public int ID
        {
            get;
            set;
        }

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
        /// Set to true by NewExcursionViewModel; otherwise it keeps the default false.
        /// </summary>
        public bool IsNew { get; set; }

        public PanelViewModel ShowExcursionPanelViewModel { get; set; }

        public PanelViewModel DepartureDatePanelViewModel { get; set; }

        public PanelViewModel DeparturePlacePanelViewModel { get; set; }

        public PanelViewModel ArrivalDatePanelViewModel { get; set; }

        public PanelViewModel ArrivalPlacePanelViewModel { get; set; }

        public PanelViewModel VoucherPanelViewModel { get; set; }

        public PanelViewModel PhonePanelViewModel { get; set; }

        public PanelViewModel EmailPanelViewModel { get; set; }

        public PanelViewModel UrlPanelViewModel { get; set; }

        public ExcursionViewModel(Page page, Excursion model) : base(page)
        {
            this.model = model;
            // Read once here; later changes to model do not update ID.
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
