/*
 * Holds the state shared by the hotel screens: the hotel model, its ID, command slots, and the
 * labels and icons for the edit, delete, save, undo and new actions. The constructor fills only
 * the labels, icons, model and ID. The commands and panel view models start out null for
 * subclasses to assign, as the show and form view models do.
 */
using Reply.Forms.Controls;
using Reply.Forms.Models;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
    public class HotelViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Protected and writable so the show screen can replace it with the updated hotel after an
        /// edit.
        /// </summary>
        protected MyTravelApp.Models.Hotel model;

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
        /// Set to true only by the new-hotel form; the other screens leave it false.
        /// </summary>
        public bool IsNew { get; set; }

        public PanelViewModel ShowHotelPanelViewModel { get; set; }
        public PanelViewModel NameHotelPanelViewModel { get; set; }
        public PanelViewModel CheckinPanelViewModel { get; set; }
        public PanelViewModel CheckoutPanelViewModel { get; set; }
        public PanelViewModel AddressPanelViewModel { get; set; }
        public PanelViewModel PhonePanelViewModel { get; set; }
        public PanelViewModel EmailPanelViewModel { get; set; }
        public PanelViewModel WebSitePanelViewModel { get; set; }
        public PanelViewModel NotePanelViewModel { get; set; }

        
        public HotelViewModel(Page page, MyTravelApp.Models.Hotel model)
            : base(page)
        {
            this.model = model;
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
