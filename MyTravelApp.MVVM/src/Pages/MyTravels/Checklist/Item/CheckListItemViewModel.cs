/*
 * Wraps a CheckListItem for binding. Description, Note and Checked read and write straight through
 * to the wrapped model and raise change notification only when the value differs. Changing Checked
 * also sends the model to MyTravelsBusiness and swaps in the item it returns. The constructor
 * fills the command labels from resources and the icons from fixed file names, while subclasses
 * assign the commands themselves.
 */
using System.Windows.Input;
using Xamarin.Forms;
using MyTravelApp.Business;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item
{
	public class CheckListItemViewModel : MyTravelViewModel
	{
		/// <summary>
		/// Copied once from the model in the constructor; it is not refreshed when model is later
		/// replaced.
		/// </summary>
		public int ID { get; set; }
		
		protected CheckListItem model;

		public ICommand Show {get;set;}
			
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

		public ICommand Check {get;set;}
		
		public string DescriptionPlaceholder { get; set; }
		
		public string Description
		{
			get { return model.Description; }
			set
			{
				if (model.Description != value)
				{
					model.Description = value;
					NotifyPropertyChanged();
				}
			}
		}
		   
		public string NotePlaceholder { get; set; }

		public string Note
		{
			get { return model.Note; }
			set
			{
				if (model.Note != value)
				{
					model.Note = value;
					NotifyPropertyChanged();
				}
			}
		}

		public bool Checked
		{
			get { return model.Checked; }
			set
			{
				if (model.Checked != value)
				{
					model.Checked = value;
					NotifyPropertyChanged();
					UpdateItem();
				}
			}
		}

		/// <summary>
		/// The Checked setter does not wait for this call, so model is replaced with the business
		/// result only after the setter has returned.
		/// </summary>
		async void UpdateItem()
		{
			var business = new MyTravelsBusiness();
			this.model = await business.UpdateCheckListItem(model);
		}
	   
		public CheckListItemViewModel(Page page, CheckListItem model) : base(page)
		{
			this.model = model;
			this.ID = model.ID;
			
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
