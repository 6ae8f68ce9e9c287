/*
 * Shows a travel's nation info as one text block. The constructor sets the header panel and starts
 * LoadData. LoadData fetches the info for the nation ID, then either builds Text with
 * CreateInfoText or shows the error key in a dialog.
 */
using System;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls; 
using Reply.Forms.Result;
using Xamarin.Forms;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.UsefulInfos
{
	public class UsefulInfosDetailViewModel : MyTravelViewModel
    {

		string text;

		#region Sections UI elements 
		public PanelViewModel UsefulUnfosPanelViewModel { get; set; } 
		/// <summary>
		/// Raises "Text" only on a real change, so the bound label redraws once per load.
		/// </summary>
		public String Text
		{
			get { return this.text; }
			set
			{
				if (this.text != value)
				{
					this.text = value;
					this.NotifyPropertyChanged("Text");
				}
			}
		} 
		#endregion

		public UsefulInfosDetailViewModel(Page page, MyTravelApp.Models.Travel travel) : base(page) 
        {
            this.IsBusy = true;
            this.UsefulUnfosPanelViewModel = new PanelViewModel(
				travel != null ? travel.Description : string.Empty,
                "Info utili");
			
			LoadData(travel.NazioneID);
            // LoadData hands control back at its first await, so this runs before the data
            // arrives; LoadData sets the flag again when it ends.
            this.IsNotBusy = true;
		}

		async private void LoadData(int nationId)
		{
			this.IsBusy = true;
			var result = await new MyTravelsBusiness().GetUsefulInfo(nationId); 
			if (result.Result != null)
			{
				this.Text = CreateInfoText(result.Result);
			}
			else
			{
				await this.DisplayError<Strings>("lbl_dialog_error_title", result.ErrorKey, "lbl_dialog_error_confirm");
			}
			this.IsNotBusy = true;
		}

		/// <summary>
		/// Puts the eight fields in a fixed order, each after an Italian heading and a blank line;
		/// sections are split by three newlines and the last field ends the text.
		/// </summary>
		private String CreateInfoText(UsefulInfo usefulInfo)
		{
			String infoText = "Documenti e ambasciate \n\n" + usefulInfo.Document + "\n" +
										"\n\nVaccini \n\n" + usefulInfo.Vaccine + "\n" + 
										"\n\nRischi per la salute \n\n" + usefulInfo.HealtRisk + "\n" + 
										"\n\nRischi in genere \n\n" + usefulInfo.GeneralRisk + "\n" + 
										"\n\nElettricita \n\n" + usefulInfo.ElectricSystem + "\n" +
										"\n\nCosa mettere in valigia \n\n" + usefulInfo.Bag + "\n" +
										"\n\nSe siete donna \n\n" + usefulInfo.Woman + "\n" +
										"\n\nGuida rapida al comportamento \n\n" + usefulInfo.BeheviorGuide;
			return infoText;
		}
   
	}
}
