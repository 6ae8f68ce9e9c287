/*
 * Lists the vaccinations for a travel's nation. The constructor sets the header panel and starts
 * LoadData. LoadData fetches every vaccination, keeps those whose NationID matches and publishes
 * one panel per match, or shows the error key if the fetch failed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Xamarin.Forms;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Vaccination
{
	public class VaccinationDetailViewModel : MyTravelViewModel
	{
		#region Global fields
		List<Models.Vaccination> vaccinationsCollection;
		#endregion

		#region Sections UI elements 
		public PanelViewModel VaccinationsPanelViewModel { get; set; }  

		#region List Views
		private ObservableCollection<PanelViewModel> vaccinations;
		public ObservableCollection<PanelViewModel> Vaccinations
		{
			get { return this.vaccinations; }
			set
			{
				if (value != this.vaccinations)
				{
					this.vaccinations = value;
					this.NotifyPropertyChanged("Vaccinations");
				}
			}
		}
		#endregion

		#endregion
		public VaccinationDetailViewModel (Page page, MyTravelApp.Models.Travel travel) : base(page)
		{
			this.VaccinationsPanelViewModel = new PanelViewModel(
				travel.Description,
				this.Resource("lbl_travels_vaccinations_title"));

			// The ID goes in as text and LoadData parses it back to an int for the comparison.
			LoadData(travel.NazioneID.ToString());
		}

		async private void LoadData(string nationId)
		{
            this.IsBusy = true;
			var result = await new MyTravelsBusiness().GetVaccinations();
			
			if (result.Result != null)
			{ 
				// The full list comes back unfiltered; int.Parse runs once per element, and no
				// match gives an empty list rather than an error.
				vaccinationsCollection = result.Result.Where(x => x.NationID ==int.Parse(nationId)).ToList();
				var panels = new ObservableCollection<PanelViewModel>();

				foreach (var item in this.vaccinationsCollection)
				{
					panels.Add(new PanelViewModel(item.Description, string.Empty));
				}

				// The collection is filled first and assigned once, so bound views get one
				// "Vaccinations" change instead of one per item.
				this.Vaccinations = panels;
			}
            else
			{
				await this.DisplayError<Strings>("lbl_dialog_error_title", result.ErrorKey, "lbl_dialog_error_confirm");
			}
			this.IsNotBusy = true;
		}
	}
}
