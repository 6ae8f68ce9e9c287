using System;
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
	/// <summary>
	/// ViewModel che gestisce la view IceNumberFormView per la creazione di iceNumber
	/// </summary>
	public class NewIceNumberViewModel : IceNumberFormViewModel
    {
        /// <summary>
        /// Costruttore
        /// </summary>
		public NewIceNumberViewModel (Page page, UserIceNumber model) : base(page, model)
		{
		}

        /// <summary>
        /// Valida e gestisce il salvataggio di un nuovo icenumber
        /// </summary>
        public async override Task DoSave(UserIceNumber userIceNumber)
		{
			//Validazione
			var validation = Validate ();

			//se lo stato di validazione è OK
			if (validation.Valid) {
				//eseguiamo il metodo padre che copia nel modello i dati inseriti
				await base.DoSave(userIceNumber);

				//Chiamata al business di aggiunta
				var business = new PrivateAreaBusiness ();

				//passiamo l'oggetto creato nella view al metodo addUserIceNumber per aggiungerlo nel db
				UserIceNumber result = await business.AddUserIceNumber (userIceNumber);

				//se l'aggiunta è andata a buon fine
				if(result != null) {
					//settiamo il risultato del salvataggio che è l'oggetto iceNumber aggiunto
					setResult (result);
					//esco dalla view
					await this.Page.Navigation.PopAsync();
				}
				//se il salvataggio non è andato a buon fine mostro il messaggio
				else
					await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_travels_location_save_error"), Resource("lbl_dialog_error_confirm"));
				//se lo stato è in errore mostro il messaggio di validazione
			} else
				await DisplayDefaultValidationError(validation);
		}
	}
}
