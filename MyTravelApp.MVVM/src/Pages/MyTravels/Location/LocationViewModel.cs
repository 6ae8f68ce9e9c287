/*
 * Base view model for a single location. It keeps the location model, exposes its ID, and supplies
 * the labels and icon file names for the edit, delete, save, cancel and new actions. The command
 * properties are not assigned here; derived view models set the ones they use, as the form view
 * model does for Save and Undo.
 */
using System.Windows.Input;
using MyTravelApp.Business;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
	public class LocationViewModel : MyTravelViewModel
	{
		#region Fields

		/// <summary>
		/// Shared with subclasses, which read and write the same instance the page was opened with.
		/// </summary>
		protected Models.Location model;

		#endregion

		#region Properties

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

		public PanelViewModel ShowLocationPanelViewModel { get; set; }
		public PanelViewModel HotelPanelViewModel { get; set; }
		public PanelViewModel AddressPanelViewModel { get; set; }
		public PanelViewModel PhonePanelViewModel { get; set; }
		public PanelViewModel EmailPanelViewModel { get; set; }
		public PanelViewModel UrlPanelViewModel { get; set; }
		public PanelViewModel NotePanelViewModel { get; set; }

		#endregion

		#region Constructors

		public LocationViewModel(Page page, Models.Location model)
			: base(page)
		{
			this.model = model;
			// The ID is copied once here, so later changes to model.ID are not reflected in it.
			ID = this.model.ID;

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

		#endregion
	}
}
