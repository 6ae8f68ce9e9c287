/*
 * Base view-model for a single travel. It holds the Travel model and exposes Description straight
 * from it. It also provides the command slots with their localized labels and icon file names,
 * which subclasses fill with actual commands.
 */
using System;
using System.Windows.Input;
using Reply.Forms;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public class TravelViewModel : MyTravelViewModel
	{
		#region Model
		/// <summary>
		/// TravelFormViewModel passes this object to DoSave, so form edits land in it.
		/// </summary>
		public MyTravelApp.Models.Travel model { get; set; }
		#endregion

		#region Navigation UI elements
		/// <summary>
		/// No command is assigned here; each stays null unless a subclass sets it.
		/// </summary>
		public ICommand Show { get; set; }
        
		public ICommand Edit { get; set; }
		public String EditLabel { get; set; }
		public String EditIcon { get; set; }

        
		public ICommand Destroy { get; set; }
		public String DestroyLabel { get; set; }
		public String DestroyIcon { get; set; }

        
		public ICommand Save { get; set; }
		public String SaveLabel { get; set; }
		public String SaveIcon { get; set; }

        
		public ICommand Undo { get; set; }
		public String UndoLabel { get; set; }
		public String UndoIcon { get; set; }

        
		public ICommand New { get; set; }
		public String NewLabel { get; set; }
		public String NewIcon { get; set; }
		#endregion

		#region Getters and Setters for data elements
		/// <summary>
		/// Reads and writes model directly, so model must be non-null; "Description" is raised only
		/// on a real change.
		/// </summary>
		public String Description
		{
			get { return this.model.Description; }
			set
			{
				if (this.model.Description != value)
				{
					this.model.Description = value;
					this.NotifyPropertyChanged("Description");
				}
			}
		}

		#endregion

		public TravelViewModel (Page page, MyTravelApp.Models.Travel model) : base(page)
		{
			this.model = model;

            // Labels and icons raise no change events, so they are set here before any binding
            // reads them.
            this.EditLabel = this.Resource("lbl_model_edit");
			this.DestroyLabel = this.Resource("lbl_model_destroy");
			this.SaveLabel = this.Resource("lbl_model_save");
			this.UndoLabel = this.Resource("lbl_model_undo");
			this.NewLabel = this.Resource("lbl_model_new");
        
            this.EditIcon = "edit.png";
            this.NewIcon = "add.png";
            this.UndoIcon = "cancel.png";
            this.DestroyIcon = "delete.png";
            this.SaveIcon = "check.png";

		}
	}
}
