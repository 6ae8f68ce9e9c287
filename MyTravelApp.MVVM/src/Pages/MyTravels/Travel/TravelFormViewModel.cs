/*
 * Backs the travel form with a country picker. The constructor creates the panels and starts
 * LoadData to fill the picker from the nation list. It also wires Save to DoSave on the shared
 * model and Undo to DoUndo. RefreshNations turns each nation into a picker item and preselects the
 * first.
 */
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Result;
using Reply.Forms.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public class TravelFormViewModel : TravelViewModel
	{
		#region Global Fields
		List<Nation> nations;
		#endregion

		#region Sections UI Elements
		public PanelViewModel TravelPanelViewModel { get; set; }
		public SelectInputPanelViewModel CountrySelectViewModel { get; set; }
		#endregion

		#region UI Actions
		public virtual async Task DoSave(Models.Travel travel) 
		{
			// Expects SelectedItem to be set, as RefreshNations does after the nations load; the
			// item ID was made from the nation's int ID, so int.Parse turns it back into
			// NazioneID.
			travel.Description = this.CountrySelectViewModel.SelectedItem.Title;
			travel.NazioneID = int.Parse(this.CountrySelectViewModel.SelectedItem.ID);

            await Task.Run(() => {
				});
		}

		public virtual async Task DoUndo() 
		{ 
			await this.Page.Navigation.PopAsync();
		}
		#endregion

		public TravelFormViewModel(Page page, Models.Travel model)
            : base(page, model)
        {
			this.TravelPanelViewModel =
				new PanelViewModel(
					this.Resource("lbl_travels_add_section"), string.Empty);

			// The label shows the travel's current description, or the generic country prompt when
			// it has none; items start empty until RefreshNations replaces them.
			this.CountrySelectViewModel = new SelectInputPanelViewModel(string.IsNullOrEmpty(model.Description) ? this.Resource("lbl_country_description") : model.Description,
                   this.Resource("lbl_country_description"), true, new ObservableCollection<PickerItemViewModel>(), null,
                   false, async (x) =>
                   {
                       // A non-null selection only toggles the busy flags; nothing else reacts
                       // here.
                       if (x != null)
                       {
                           this.IsBusy = true;
                           this.IsNotBusy = true;

                       }
                   }); 
			
			LoadData();

			this.Save = new CommandViewModel(async () => {
				await this.DoSave(this.model);
			});
	
			this.Undo = new CommandViewModel(async () => {
				await this.DoUndo(); 
			});
		}


        async private void LoadData()
        {
            this.IsBusy = true;
			var result = await new MyTravelsBusiness().GetNations();

			// A null result leaves the list null, as the null check below expects.
			this.nations = result?.Result;
 
			// An error shows a dialog but RefreshNations still runs; with a null list it changes
			// nothing and the picker stays empty.
			if (result != null && result.Error != null)
			{
				await this.DisplayError<Strings>("lbl_dialog_error_title", result.ErrorKey, "lbl_dialog_error_confirm");
			}

			RefreshNations(this.nations);
			this.IsNotBusy = true;
		}
		void RefreshNations(List<MyTravelApp.Models.Nation> result)
        {
            if (result != null)
            {
				var travelPickeritems = new ObservableCollection<PickerItemViewModel>();
   
				foreach (var item in result)
				{ 
					var itempicker = new PickerItemViewModel()
					{ID = item.ID.ToString(), Title = item.Description };

					travelPickeritems.Add(itempicker); 
				}

				CountrySelectViewModel.Items = travelPickeritems;
				// For example, nations 7 "A" and 9 "B" give items ("7","A") and ("9","B") with "A"
				// selected; an empty list selects null.
				CountrySelectViewModel.SelectedItem = travelPickeritems.FirstOrDefault();
            } 
		}
	}
}
