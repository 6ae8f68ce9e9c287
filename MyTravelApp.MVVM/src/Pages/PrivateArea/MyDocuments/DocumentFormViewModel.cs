/*
 * Base form model for adding or editing a travel document. The constructor builds one input panel
 * per document field, seeding the text, date and image panels from the given Document, and binds
 * the Save and Undo commands. Save runs DoSave on that same Document instance, which copies the
 * panel values back onto it, and subclasses override DoSave to add their own steps. Undo runs
 * DoUndo, which leaves the page without touching the Document.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Reply.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Reply.Forms.ViewModels;
using Reply.Forms.Events;
using Reply.Forms.Attributes;
using XLabs.Platform.Services.Media;
using Reply.Forms.Controls;
using Xamarin.Forms;
using System.IO;
using XLabs.Platform.Services;



namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    public abstract class DocumentFormViewModel : DocumentViewModel
    {


        //PannelloVetrina
        public PanelViewModel DocumentPanelViewModel
        {
            get;
            set;
        }

        //ComoboBoxDocumentType
        [FieldName(typeof(Strings), "lbl_field_document_type")]
        public SelectInputPanelViewModel DocumentTypeSelectViewModel
        {
            get;
            set;
        }

        //TextBoxNumber
        public TextInputPanelViewModel NumberTextViewModel
        {
            get;
            set;
        }

        //TextBoxInstitution
        public TextInputPanelViewModel InstitutionTextViewModel
        {
            get;
            set;
        }

        //DateEmission
        public DateInputPanelViewModel EmissionViewModel
        {
            get;
            set;
        }

        //DateExpiration
        public DateInputPanelViewModel ExpirationViewModel
        {
            get;
            set;
        }

        //TextBoxNote
        public TextInputPanelViewModel NoteTextViewModel
        {
            get;
            set;
        }

        //ImageAttachment
        public ImageInputPanelViewModel AttachmentImageViewModel
        {
            get;
            set;
        }


        /// <summary>
        /// Writes each panel's current value onto the document, taking both Description and
        /// DocumentTypeID from the selected type item. A type must be selected and its ID string
        /// must parse as an Int32, otherwise Int32.Parse throws before the remaining fields are
        /// copied; for example an item ID of "3" stores 3.
        /// </summary>
        public virtual async Task DoSave(Document document)
        {

            document.Description = DocumentTypeSelectViewModel.SelectedItem.Title;
            document.DocumentTypeID = Int32.Parse(DocumentTypeSelectViewModel.SelectedItem.ID);
            document.Number = NumberTextViewModel.Text;
            document.Institution = InstitutionTextViewModel.Text;
            document.Emission = EmissionViewModel.Date;
            document.Expiration = ExpirationViewModel.Date;
            document.Note = NoteTextViewModel.Text;
            document.Attachment = AttachmentImageViewModel.Bytes;
            await Task.Run(() => { });
        }

        /// <summary>
        /// Pops the form off the navigation stack; values typed into the panels are never written
        /// to the model, so they are dropped.
        /// </summary>
        public virtual async Task DoUndo()
        {
            await Page.Navigation.PopAsync();
        }

        /// <summary>
        /// Protected, so only subclasses create forms; model is both the source of the initial
        /// panel values and the object DoSave later fills.
        /// </summary>
        protected DocumentFormViewModel(Page page, Document model) : base(page, model)
        {

			this.DocumentPanelViewModel = new PanelViewModel(
                Resource("lbl_private_my_documents_add_section"), 
                string.Empty
             );


			// The type picker takes its items and its selection callback from inherited members
			// rather than from model.
			this.DocumentTypeSelectViewModel = new SelectInputPanelViewModel(
                Resource("lbl_private_my_documents_type"),
                Resource("lbl_private_my_documents_type"),
                true, this.DocumentTypes, this.SelectDocumentType
             );

            this.NumberTextViewModel = new TextInputPanelViewModel(
                model.Number,
                Resource("lbl_private_my_documents_number"),
                true,
                Resource("lbl_private_my_documents_number"),
                Keyboard.Default,
                true
             );


            this.InstitutionTextViewModel = new TextInputPanelViewModel(
                model.Institution,
                Resource("lbl_private_my_documents_Institution"),
                true,
                Resource("lbl_private_my_documents_Institution")
             );


			// Emission and Expiration share one display format string, read from the same resource
			// key.
			this.EmissionViewModel = new DateInputPanelViewModel(
                model.Emission, 
                Resource("lbl_private_my_documents_emission_date"), 
                true, Resource("lbl_policy_add_dateofbirth_format")
             );


			this.ExpirationViewModel = new DateInputPanelViewModel(
                model.Expiration,
                Resource("lbl_private_my_documents_expiration_date"),
                true, Resource("lbl_policy_add_dateofbirth_format"),true
             );
			
			//note
            this.NoteTextViewModel = new TextInputPanelViewModel(
                model.Note,
                Resource("lbl_private_my_documents_note"),
                true,
                Resource("lbl_private_my_documents_note")
             );


            // Without an attachment the image panel gets a null source.
            ImageSource source = null;

            if (model.Attachment != null)

            {
                // FromStream takes a factory, so each time the image is loaded a fresh
                // MemoryStream is opened over the model's byte array instead of reusing a stream
                // that was already read.
                source = ImageSource.FromStream(() =>
                {
                    return new MemoryStream(model.Attachment);
                });
            }




            //Attachment Image
            this.AttachmentImageViewModel = new ImageInputPanelViewModel(
                Resource("lbl_private_my_documents_attachment"),
                source,
                Resource("lbl_private_my_documents_pick_attachment"),
                true
            );

            // Save captures the constructor's model, so DoSave always fills that same object
            // rather than a new Document.
            this.Save = new CommandViewModel(async () => 
            {
                await this.DoSave(model);
               
            });

            this.Undo = new CommandViewModel(async () => 
            {
                await this.DoUndo(); 
            });
        }
    }
}
