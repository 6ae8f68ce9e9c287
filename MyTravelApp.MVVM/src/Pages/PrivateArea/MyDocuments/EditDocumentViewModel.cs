/*
 * Drives the edit form for an existing document. The type picker is disabled, so the document
 * keeps its type, and it is filled from the full list of document types with the model's current
 * type preselected. DoSave validates, runs the base save step and sends the update. On success it
 * hands the saved document to setResult and leaves the page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Xamarin.Forms;
using Reply.Forms.Result;
using System.Collections.ObjectModel;
using Reply.Forms.Controls;
using Reply.Forms;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    public class EditDocumentViewModel : DocumentFormViewModel
    {
        public EditDocumentViewModel(Page page, Document model)
            : base(page, model)
        {


            // Disabled before the types arrive, so the user never gets to pick a different type
            // while editing.
            DocumentTypeSelectViewModel.IsEnabled = false;
            DocumentPanelViewModel.Label = Resource("lbl_private_my_documents_edit_section");

            // Types load on the main thread after the constructor returns; the picker
            // stays empty until the list arrives.
            Device.BeginInvokeOnMainThread(async () =>
            {
                BusinessResult<List<DocumentType>> types = await new PrivateAreaBusiness().GetAllDocumentTypes();
                
                // When Result is null the picker is left empty and no message is shown.
                if (types.Result != null)
                {
                    ObservableCollection<PickerItemViewModel> items = new ObservableCollection<PickerItemViewModel>();
                    foreach (DocumentType type in types.Result)
                    {
                        PickerItemViewModel item = new PickerItemViewModel()
                        {
                            ID = type.ID.ToString(),
                            Title = type.Description
                        };
                        // The match uses the model field rather than the constructor parameter and
                        // compares IDs as strings, so type ID 2 matches a DocumentTypeID of 2.
                        if (item.ID == this.model.DocumentTypeID.ToString())
                        {
                            SelectDocumentType = item;
                        }
                        items.Add(item);
                    }
                    DocumentTypes = items;
                    DocumentTypeSelectViewModel.Items = items;
                    DocumentTypeSelectViewModel.SelectedItem = SelectDocumentType;
                }
            });
        }

        public async override Task DoSave(Document document)
        {
            BaseValidationResult validation = Validate();

            if (validation.Valid)
            {
                await base.DoSave(document);

                Document result = await new PrivateAreaBusiness().UpdateDocument(document);

                if (result != null)
                {
                    setResult(result);
                    await Page.Navigation.PopAsync();
                }
                else
                {
                    // On a null result the alert is shown and the page stays open for another
                    // attempt.
                    await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_travels_location_save_error"), Resource("lbl_dialog_error_confirm"));
                }
            }
            else
            {
                await DisplayDefaultValidationError(validation);
            }
        }
    }
}
