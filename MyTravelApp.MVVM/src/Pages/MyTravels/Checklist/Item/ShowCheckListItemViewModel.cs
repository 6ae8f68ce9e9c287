/*
 * Shows one checklist item read-only, with its description and note in panels, and offers Edit and
 * Destroy. Edit opens the form page with an EditCheckListItemViewModel over a clone of the item.
 * When that view model reports ModelUpdated, this page refreshes its model and panels and forwards
 * the result through setResult. Destroy asks for confirmation, removes the item, forwards the
 * result and pops back.
 */
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using Reply.Forms.Events;
using Reply.Forms;
using Reply.Forms.Models;
using MyTravelApp.Business;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item
{
	public class ShowCheckListItemViewModel : CheckListItemFormViewModel
	{
		public ShowCheckListItemViewModel(Page page, CheckListItem model) : base(page, model)
		{
			ShowCheckListItemPanelViewModel = new PanelViewModel(Resource("lbl_travels_travels_list_item_description"), model.Description);
			NotePanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_note"), model.Note);
			
			
			Edit = new CommandViewModel(async () =>
			{
				var pageEdit = new CheckListItemFormView();
				var editModelView = new EditCheckListItemViewModel(pageEdit, CheckListItem.Clone(this.model));
				
				pageEdit.BindingContext = editModelView;
				editModelView.ModelUpdated += (sender, args) =>
				{
					// Both the stored model and the panel texts are refreshed, because the panels
					// were given the description and note as plain values at construction.
					this.model = (CheckListItem)args;
					ShowCheckListItemPanelViewModel.Description = ((CheckListItem)args).Description;
					NotePanelViewModel.Description = ((CheckListItem)args).Note;
					setResult(args);
				};
				
				await Page.Navigation.PushAsync(pageEdit);
			});
			
			Destroy = new CommandViewModel(async () =>
			{
				if (await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"),
				                        Resource("lbl_travels_travels_checklist_item_erase_confirm"),
				                        Resource("lbl_contacts_replay_confirm_yes"),
				                        Resource("lbl_contacts_replay_confirm_no")))
				{
					var result = await new MyTravelsBusiness().RemoveCheckListItemAsync(CheckListItem.Clone(this.model));
					setResult(result);
					
					await Page.Navigation.PopAsync();
				}
			});
		}
	}
}
