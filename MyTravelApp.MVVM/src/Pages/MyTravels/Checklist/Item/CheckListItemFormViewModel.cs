/*
 * Holds the form logic shared by the new, edit and show checklist-item screens. The constructor
 * builds panel and text-input view models prefilled from the item and wires the Save and Undo
 * commands. Save runs DoSave on the same item that was passed to the constructor, so overrides
 * write into that object. Undo pops the current page.
 */
using System.Threading.Tasks;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item
{
	public class CheckListItemFormViewModel : CheckListItemViewModel
	{
		public PanelViewModel CheckListItemPanelViewModel { get; set; }
		public TextInputPanelViewModel DescriptionTextViewModel { get; set; }
		public TextInputPanelViewModel NoteTextViewModel { get; set; }
		public PanelViewModel ShowCheckListItemPanelViewModel { get; set; }
		public PanelViewModel NotePanelViewModel { get; set; }


		/// <summary>
		/// Copies the current input texts onto the item. Overrides call this first and then persist
		/// the item.
		/// </summary>
		public virtual async Task DoSave(CheckListItem checkListItem)
		{
			checkListItem.Description = DescriptionTextViewModel.Text;
			checkListItem.Note = NoteTextViewModel.Text;

			await Task.Run(() => {});
		}

		public virtual async Task DoUndo()
		{
			await Page.Navigation.PopAsync();
		}

		public CheckListItemFormViewModel(Page page, CheckListItem model) : base(page, model)
		{
			// Edit screens replace this label after construction.
			CheckListItemPanelViewModel = new PanelViewModel(Resource("lbl_travels_travels_list_item_add_section"), string.Empty);
			DescriptionTextViewModel = new TextInputPanelViewModel(model.Description, Resource("lbl_travels_travels_list_item_description"), true, Resource("lbl_travels_travels_list_item_description"), Keyboard.Default, true);
			
			NoteTextViewModel = new TextInputPanelViewModel(model.Note, Resource("lbl_private_my_documents_note"), true, Resource("lbl_private_my_documents_note"), Keyboard.Default);
			Save = new CommandViewModel(async () =>
			{
				await DoSave(model);
			});
			
			Undo = new CommandViewModel(async () =>await DoUndo());
		}
	}
}
