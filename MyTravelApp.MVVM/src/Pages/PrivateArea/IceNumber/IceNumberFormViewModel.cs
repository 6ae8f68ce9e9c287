using System;
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Xamarin.Forms;
using XLabs.Ioc;

using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using XLabs.Platform;
using XLabs.Platform.Services.Media;

namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
	/// <summary>
	/// ViewModel che gestisce la view IceNumberFormView
	/// </summary>
	public class IceNumberFormViewModel : IceNumberViewModel
	{
		/// <summary>
		/// DataBind
		/// </summary>
		public PanelViewModel IceNumberPanelViewModel { get; set; }
        /// <summary>
        /// Inserisce la descrizione del numero
        /// </summary> 
        public TextInputPanelViewModel DescriptionTextViewModel { get; set; }
        /// <summary>
        /// Inserisce il numero
        /// </summary> 
        public TextInputPanelViewModel NumberTextViewModel { get; set; }
        /// <summary>
        /// Inserisce la nota del numero
        /// </summary>
        public TextInputPanelViewModel NoteTextViewModel { get; set; }
        /// <summary>
        /// DataBind
        /// </summary>
        public PanelViewModel ShowIceNumberPanelViewModel { get; set; }
        /// <summary>
        /// DataBind
        /// </summary>
        public PanelViewModel NumberPanelViewModel { get; set; }
        /// <summary>
        /// DataBind
        /// </summary>
        public PanelViewModel NotePanelViewModel { get; set; }

		/// <summary>
		/// Copia i dati inseriti nel modello
		/// </summary>
		/// <param name="userIceNumber"></param>
		/// <returns></returns>
		public virtual async Task DoSave(UserIceNumber userIceNumber)
		{
            
			//Copiamo nel modello i testi inseriti dall'utente
			userIceNumber.Description = this.DescriptionTextViewModel.Text;
			// Text is copied as it stands, so an untouched field writes its original value back
			// and an empty one writes an empty string.
			userIceNumber.Number = this.NumberTextViewModel.Text;
			userIceNumber.Note = this.NoteTextViewModel.Text;

			//Facciamo un asynch work per eventuali elaborazioni, nel nostro caso non è utilizzato
			await Task.Run(() => { });
		}

		/// <summary>
		/// Ritorna alla pagina precedente
		/// </summary>
		public virtual async Task DoUndo()
		{
			// Leaves the form without copying anything, so the model passed in keeps its earlier
			// values.
			await Page.Navigation.PopAsync();
		}

		/// <summary>
		/// Costruttore
		/// </summary>
		public IceNumberFormViewModel(Page page, UserIceNumber model) : base(page, model)
        {
            // The panel uses the add-section title even when the form is opened for editing.
            this.IceNumberPanelViewModel = new PanelViewModel(Resource("lbl_private_my_icenumber_add_section"), string.Empty);
			// The last argument is true for description and number and false for note.
			this.DescriptionTextViewModel = new TextInputPanelViewModel(model.Description, Resource("lbl_private_my_icenumber_info_description"), true, Resource("lbl_private_my_icenumber_info_description"), Keyboard.Default, true);
			this.NumberTextViewModel = new TextInputPanelViewModel(model.Number, Resource("lbl_private_my_icenumber_info_number"), true, Resource("lbl_private_my_icenumber_info_number"), Keyboard.Telephone, true);
			this.NoteTextViewModel = new TextInputPanelViewModel(model.Note, Resource("lbl_private_my_icenumber_info_note"), true, Resource("lbl_private_my_icenumber_info_note"), Keyboard.Default, false);
            


			// The command always saves into the same model instance given to the constructor,
			// which is the one the caller handed in.
			this.Save = new CommandViewModel(async () =>
				{
					await DoSave(model);

				});
            
           this.Undo = new CommandViewModel(async () => { await DoUndo(); });
        }
	}
}
