/*
 * Shows the user's documents as a list of button panels and keeps that list, the backing Document
 * list and a hint flag in step. LoadData fetches documents and document types, labels each
 * document with its type description and builds the panels. The New command opens an add form and
 * appends what it creates. Each panel's command calls Show with the document ID, which opens the
 * detail page and removes or replaces the matching entry in both lists when that page reports a
 * delete or an update.
 */
using System;
using System.Windows.Input;
using Reply.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;
using Reply.Forms.Controls;
using System.Linq;
using Reply.Forms.Attributes;
using Reply.Forms.ViewModels;
using Reply.Forms.Events;
using Reply.Forms.Models;
using XLabs.Platform.Services;
using Reply.Forms.Result;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;


namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    public class DocumentsViewModel : MyTravelViewModel
    {
		#region model

		/// <summary>
		/// Matched to Documents by ID; LoadData replaces the whole list, while the event handlers
		/// add and remove single entries.
		/// </summary>
		private List<Document> model = new List<Document>();

		#endregion model

        public ICommand New { get; set; }

        #region Commons

        public String NewLabel { get; set; }

        public String NewIcon { get; set; }

        #endregion Commons

        #region View

        public String Title { get; set; }

		private ObservableCollection<ImageButtonViewModel> documents = new ObservableCollection<ImageButtonViewModel>();
		public ObservableCollection<ImageButtonViewModel> Documents
		{
			get { return this.documents; }
			// Raises a change only when a different collection is assigned; item additions and
			// removals notify through the ObservableCollection itself.
			set
			{
				if (this.documents != value)
				{
					this.documents = value;
					NotifyPropertyChanged("Documents");
				}
			}
		}

        public PanelViewModel DocumentsPanelViewModel { get; set; }

        public PanelViewModel HintPanelViewModel { get; set; }

		private bool showHint;
		/// <summary>
		/// True when there is nothing to list, so the hint panel takes the place of the empty list.
		/// </summary>
		public bool ShowHint
		{
			get { return this.showHint; }
			set
			{
				if (this.showHint != value)
				{
					this.showHint = value;
					NotifyPropertyChanged("ShowHint");
				}
			}
		}

        #endregion View

        public DocumentsViewModel(Page page): base(page)
        {
            this.DocumentsPanelViewModel = new PanelViewModel(
                Resource("lbl_private_my_documents_title"),
                string.Empty
            );

            this.HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_private_my_documents_hint_message"));

            this.Title = Resource("lbl_private_my_documents_title");
            this.NewLabel = Resource("lbl_model_new");
            this.NewIcon = "add.png";

            // LoadData is async void and is not awaited, so the constructor finishes and wires New
            // while the data is still being fetched.
            LoadData();

            this.New = new CommandViewModel(async () =>
            {
                DocumentFormView view = new DocumentFormView();
                NewDocumentViewModel viewModel = new NewDocumentViewModel(view, new Document());
                view.BindingContext = viewModel;

                // A created document is appended to both lists, gets a panel whose command opens
                // it by ID, and hides the hint.
                viewModel.ModelCreated += (sender, model) =>
                {
                    this.model.Add((Document)model);
                    var panel = new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ((Document)model).ID, ((Document)model).Description, new CommandViewModel(Show,((Document)model).ID));
                    Documents.Add(panel);
                    ShowHint=false;
                };

                await Page.Navigation.PushAsync(view);
            });
        }

        private async void LoadData() 
        {
			// Busy state ends as soon as the documents arrive, before the type lookup; the hint
			// depends only on the document count.
			IsBusy = true;
			var bsn = new PrivateAreaBusiness();
			this.model = await bsn.GetDocuments();
            ShowHint = model.Count <= 0;
            IsNotBusy = true;

            BusinessResult<List<DocumentType>> documentypes = await bsn.GetAllDocumentTypes();
				
			// A null type result shows an error built from ErrorKey and leaves Documents
			// untouched.
			if (documentypes.Result != null)
			{
                var panels = new ObservableCollection<ImageButtonViewModel>();
				foreach (var doc in model)
				{
					// Each document's Description is taken from its type, matched by
					// DocumentTypeID, and becomes the panel label.
					var docType = documentypes.Result.SingleOrDefault(x => x.ID == doc.DocumentTypeID);
					doc.Description = docType.Description;

                    panels.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", doc.ID, doc.Description, new CommandViewModel(Show,doc.ID)));
				}

				// Panels are collected in a new collection and assigned once, so the view gets a
				// single change notification.
				Documents = panels;
            } 
            else
                await this.DisplayError<Strings>("lbl_dialog_error_title", documentypes.ErrorKey, "lbl_dialog_error_confirm");
        }

        private async Task Show(int id)
		{
            Document document = this.model.SingleOrDefault(x => x.ID == id);
			ShowDocumentView view = new ShowDocumentView();
			// The detail page gets the result of Document.Clone rather than the listed instance;
			// the list entry only changes when ModelDeleted or ModelUpdated fires.
			ShowDocumentViewModel viewModel = new ShowDocumentViewModel(view, Document.Clone(document));

            viewModel.ModelDeleted += (sender, args) => 
            {
                ImageButtonViewModel panelToRemove = null;
                Document documentToRemove = null;


                // Scans every panel for the ID the detail page reports; if none matches, both
                // lists are left as they are.
                foreach (ImageButtonViewModel panel in Documents)
                {
                    if (panel.ID == ((Document)args).ID)
                    {
                        documentToRemove = this.model.SingleOrDefault(x => x.ID == panel.ID);
                        panelToRemove = panel; 
                    }  
                }

                if (panelToRemove != null)
                {
                    this.model.Remove(documentToRemove);
                    Documents.Remove(panelToRemove);
					// Removing the last document shows the hint again.
					ShowHint = Documents.Count <= 0;
				}
            };
            
            viewModel.ModelUpdated += (sender, args) =>                     
            {
                    //cerco il panel da modificare
                    ImageButtonViewModel panelToEdit = null;
                    Document documentToEdit = null;

                    foreach (ImageButtonViewModel panel in Documents)
                    {
                        if (panel.ID == ((Document)args).ID)
                        {
                            documentToEdit = this.model.SingleOrDefault(x => x.ID == panel.ID);
                            panelToEdit = panel;
                        }
                    }

                    if (panelToEdit != null)
                    {
                        // The old entry is removed and the updated one appended, so an edited
                        // document moves to the end: with panels A, B, C, editing A leaves B, C,
                        // A.
                        this.model.Remove(documentToEdit);
                        this.model.Add((Document)args);
                        Documents.Remove(panelToEdit);

                        Documents.Add(
                            new ImageButtonViewModel(
                                "emergency_numbers_button.png",
                                "elmelia_icon_right.png",
                                ((Document)args).ID,
                                ((Document)args).Description,
                                new CommandViewModel(Show, ((Document)args).ID)
                            )
                        );
                    }
			};

			view.BindingContext = viewModel;
			
			await Page.Navigation.PushAsync(view);
		}

    }
}
