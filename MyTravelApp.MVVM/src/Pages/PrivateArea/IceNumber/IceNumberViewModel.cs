using System.Windows.Input;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
	/// <summary>
	/// ViewModel che gestisce la view IceNumberView
	/// </summary>
	public class IceNumberViewModel : MyTravelViewModel
	{
        /// <summary>
        /// Identificativo
        /// </summary>
		public int ID { get; set; }

        protected UserIceNumber model;

        /// <summary>
        /// Mostra i dati
        /// </summary>
		public ICommand Show { get; set; }

        /// <summary>
        /// Command che gestisce la modifica
        /// </summary>
		public ICommand Edit { get; set; }

        /// <summary>
        /// Label del pulsante modifica
        /// </summary>
		public string EditLabel { get; set; }

        /// <summary>
        /// Icona del pulsante di modifica
        /// </summary>
		public string EditIcon { get; set; }

        /// <summary>
        /// Command che gestisce la cancellazione
        /// </summary>
		public ICommand Destroy { get; set; }

        /// <summary>
        /// DataBind
        /// </summary>
		public string DestroyLabel { get; set; }

        /// <summary>
        /// DataBind
        /// </summary>
		public string DestroyIcon { get; set; }

        /// <summary>
        /// Command per il salvataggio
        /// </summary>
		public ICommand Save { get; set; }

        /// <summary>
        /// Label del pulsante di salvataggio
        /// </summary>
		public string SaveLabel { get; set; }

        /// <summary>
        /// Icona del pulsante di salvataggio
        /// </summary>
		public string SaveIcon { get; set; }

        /// <summary>
        /// Command per l'undo del salvataggio
        /// </summary>
		public ICommand Undo { get; set; }

        /// <summary>
        /// Label del pulsante di undo
        /// </summary>
		public string UndoLabel { get; set; }

        /// <summary>
        /// Icona del pulsante di undo
        /// </summary>
		public string UndoIcon { get; set; }

        /// <summary>
        /// Command per creare un nuovo icenumber
        /// </summary>
		public ICommand New { get; set; }
		/// <summary>
		/// nuova label
		/// </summary>
		/// <returns>The new label.</returns>
		public string NewLabel { get; set; }

        /// <summary>
        /// Nuovo icon
        /// </summary>
        public string NewIcon { get; set; }

		/// <summary>
		/// Nuovo numbero di emergenza
		/// </summary>
		/// <value><c>true</c> if is new; otherwise, <c>false</c>.</value>
		public bool IsNew { get; set; }

        /// <summary>
        /// DataBind
        /// </summary>
        public string DescriptionPlaceholder { get; set; }

        /// <summary>
        /// DataBind
        /// </summary>
        public string Description
        {
            get
            {
                return this.model.Description;
            }
            set
            {
                // Notify only on a real change, so setting the same value again fires no event.
                if (this.model.Description != value)
                {
                    this.model.Description = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DataBind
        /// </summary>
        public string NumberPlaceholder { get; set; }

        /// <summary>
        /// DataBind
        /// </summary>
        public string Number
        {
            get
            {
                return this.model.Number;
            }
            set
            {
                if (this.model.Number != value)
                {
                    this.model.Number = value;
                    NotifyPropertyChanged();
                }
            }

        }

        /// <summary>
        /// DataBind
        /// </summary>
        public string NotePlaceholder
        { get; set; }

        /// <summary>
        /// DataBind
        /// </summary>
        public string Note
        {
            get
            {
                return this.model.Note;
            }
            set
            {
                if (this.model.Note != value)
                {
                    this.model.Note = value;
                    NotifyPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Costruttore
        /// </summary>
        public IceNumberViewModel(Page page, UserIceNumber model) : base(page)
        {
            // The model is kept by reference, so the Description, Number and Note setters write
            // straight into the object the caller passed.
            this.model = model;
            // ID is copied once here and does not follow later changes to model.ID.
            this.ID = model.ID;
            this.EditLabel = Resource("lbl_model_edit");
			this.DestroyLabel = Resource ("lbl_model_destroy");
			this.SaveLabel = Resource ("lbl_model_save");
			this.UndoLabel = Resource ("lbl_model_undo");
			this.NewLabel = Resource ("lbl_model_new");

			EditIcon = "edit.png";
			NewIcon = "add.png";
			UndoIcon = "cancel.png";
			DestroyIcon = "delete.png";
			SaveIcon = "check.png";
        }
    }
}
