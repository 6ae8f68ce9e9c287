/*
 * Drives a form that edits one checklist's description. The constructor builds the section panel
 * and a description input seeded from the model, and binds Save and Undo to DoSave and DoUndo.
 * Subclasses override DoSave to validate and persist, calling this base version first so the typed
 * text reaches the model.
 */
using System;
using System.Threading.Tasks;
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
	public class CheckListFormViewModel : CheckListViewModel
	{
		public PanelViewModel CheckListPanelViewModel { get; set; }
		public TextInputPanelViewModel DescriptionTextViewModel { get; set; }

		public virtual async Task DoSave(CheckList checkList){
			// Copies the input text onto the given model; the Save command always passes the model
			// instance given to the constructor.
			checkList.Description = DescriptionTextViewModel.Text;

			await Task.Run (()=> {});
		}

		public virtual async Task DoUndo(){
			// Leaving through Undo skips the copy above, so the model keeps its earlier
			// description.
			await Page.Navigation.PopAsync ();
		}

		public CheckListFormViewModel (Page page, CheckList model):base(page, model){
			CheckListPanelViewModel = new PanelViewModel (Resource ("lbl_travels_travels_checklist_add_section"), string.Empty);

			DescriptionTextViewModel = new TextInputPanelViewModel (model.Description, Resource ("lbl_travels_travels_checklist_description"), true, Resource ("lbl_travels_travels_checklist_description"), Keyboard.Default, true);

			Save = new CommandViewModel (async () => {
				await DoSave(model);
			});

			Undo = new CommandViewModel(async() => {
				await DoUndo();
			});
		}
	}
}
