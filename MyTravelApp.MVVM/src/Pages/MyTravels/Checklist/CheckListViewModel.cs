/*
 * Base view model for a single checklist. It keeps the model, copies its ID once at construction,
 * and fills localized labels and icon file names for the Edit, Destroy, Save, Undo and New
 * actions. It assigns none of those commands itself; in this document CheckListFormViewModel sets
 * Save and Undo.
 */
using System.Windows.Input;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Reply.Forms.Models;
using MyTravelApp.MVVM.Pages.MyTravels;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist
{
	public class CheckListViewModel : MyTravelViewModel
	{
		protected CheckList model;
		public int ID { get; set; }

		public ICommand Show { get; set; }

		public ICommand Edit { get; set; }
		public string EditLabel { get; set; }
		public string EditIcon { get; set; }

		public ICommand Destroy { get; set; }
		public string DestroyLabel { get; set; }
		public string DestroyIcon { get; set; }

		public ICommand Save { get; set; }
		public string SaveLabel { get; set; }
		public string SaveIcon { get; set; }

		public ICommand Undo { get; set; }
		public string UndoLabel { get; set; }
		public string UndoIcon { get; set; }

		public ICommand New { get; set; }
		public string NewLabel { get; set; }
		public string NewIcon { get; set; }

		public string DescriptionPlaceholder { get; set; }
		public string Description { 
			get { return model.Description; } 
			set { 
				// Writes through to the model and raises the change only when the value differs,
				// so setting the same text twice notifies once.
				if (model.Description != value) {
					model.Description = value;
					NotifyPropertyChanged ("Description");
				}
			}
		}

		public PanelViewModel ShowCheckListPanelViewModel { get; set; }

		public CheckListViewModel (Page page, CheckList model) : base(page){
			this.model = model;
			// ID is read once here; a later change to model.ID does not update it.
			this.ID = model.ID;
			this.EditLabel = Resource ("lbl_model_edit");
			this.DestroyLabel = Resource ("lbl_model_destroy");
			this.SaveLabel = Resource ("lbl_model_save");
			this.UndoLabel = Resource ("lbl_model_undo");
			this.NewLabel = Resource ("lbl_model_new");
			this.EditIcon = "edit.png";
			this.NewIcon = "add.png";
			this.UndoIcon = "cancel.png";
			this.DestroyIcon = "delete.png";
			this.SaveIcon = "check.png";
		}
	}
}
