/*
 * Shows a document read-only as labelled panels and offers two commands. Edit opens the edit form
 * on a clone of the model. When that form reports an updated document, Edit copies its fields into
 * the panels and this model and forwards it through setResult. Destroy asks for confirmation,
 * removes a clone of the document, passes the result on and leaves the page.
 */
using System;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using MyTravelApp.Business;
using Reply.Forms.Controls;
using System.IO;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    public class ShowDocumentViewModel : DocumentViewModel
    {
        public ShowDocumentViewModel(Page page, Document model) : base(page, model)
        {
            ShowDocumentPanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_title"), model.Description);
            NumberPanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_number"), model.Number);
            InstitutionPanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_Institution"), model.Institution);
            // Both dates use a format string read from resources, so changing that resource
            // changes how they appear both here and after an edit.
            EmissionPanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_emission_date"), model.Emission.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            ExpirationPanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_expiration_date"), model.Expiration.ToString(Resource("lbl_policy_add_dateofbirth_format")));
            NotePanelViewModel = new PanelViewModel(Resource("lbl_private_my_documents_note"), model.Note);

            ImageSource img = null;
            if (model.Attachment != null)
                img = ImageSource.FromStream(() => new MemoryStream(model.Attachment));

            AttachmentPanelViewModel = new ImagePanelViewModel(Resource("lbl_private_my_documents_attachment"), img);

            Edit = new CommandViewModel(async () =>
            {
                DocumentFormView edit = new DocumentFormView();
                // The edit form works on a clone, so leaving the edit without saving keeps the
                // shown model and panels untouched.
                EditDocumentViewModel editViewModel = new EditDocumentViewModel(edit, Document.Clone(this.model));
                edit.BindingContext = editViewModel;
                editViewModel.ModelUpdated += (sender, args) =>
                {
                    this.model = (Document)args;
                    ShowDocumentPanelViewModel.Description = ((Document)args).Description;
                    NumberPanelViewModel.Description = ((Document)args).Number;
                    InstitutionPanelViewModel.Description = ((Document)args).Institution;
                    EmissionPanelViewModel.Description = ((Document)args).Emission.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    ExpirationPanelViewModel.Description = ((Document)args).Expiration.ToString(Resource("lbl_policy_add_dateofbirth_format"));
                    NotePanelViewModel.Description = ((Document)args).Note;
                    // A null attachment in the update keeps the old image in the panel instead of
                    // clearing it.
                    if (((Document)args).Attachment != null)
                        AttachmentPanelViewModel.Image = ImageSource.FromStream(() => new MemoryStream(((Document)args).Attachment));

                    this.setResult(((Document)args));
                };
                await Page.Navigation.PushAsync(edit);
            });
            Destroy = new CommandViewModel(async () =>
            {
                bool discard = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_private_my_documents_erase_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));

                if (discard)
                {
                    // Removal also works on a clone. Whatever RemoveDocument returns is passed to
                    // setResult before the page is popped.
                    Document result = await new PrivateAreaBusiness().RemoveDocument(Document.Clone(this.model));
                    setResult(result);
                    await Page.Navigation.PopAsync();
                }
            });

        }
    }
}
