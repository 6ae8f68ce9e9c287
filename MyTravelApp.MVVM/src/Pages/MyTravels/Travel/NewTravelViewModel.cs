/*
 * Saves a new travel. DoSave validates the form and lets the base copy the chosen country into the
 * travel. It then stores the travel through AddTravel, closes the page and hands the result back.
 */
using System;
using System.Threading.Tasks;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Result;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public class NewTravelViewModel : TravelFormViewModel
	{
		public NewTravelViewModel(Xamarin.Forms.Page page, Models.Travel travel) : base(page, travel)
		{
		}

		public async override Task DoSave(Models.Travel travel)
		{
			var validation = this.Validate();
			if (validation.Valid)
			{
				await base.DoSave(travel);
				var result = await new MyTravelsBusiness().AddTravel(travel);
				// A null result means the save failed, and the page stays open.
				if (result != null)
				{
					await this.Page.Navigation.PopAsync();
					// inform the parent view-model object of the created travel
					this.setResult(result);
				}
				else
				{
					await this.Page.DisplayAlert(this.Resource("lbl_dialog_error_title"), this.Resource("lbl_travels_location_save_error"), this.Resource("lbl_dialog_error_confirm"));
				}
			}
			else
			{
				await this.DisplayDefaultValidationError(validation);
			}
		}
	}
}
