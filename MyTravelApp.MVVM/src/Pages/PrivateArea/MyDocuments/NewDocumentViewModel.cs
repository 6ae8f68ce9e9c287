/*
 * Drives the form for adding a document. The constructor marks the form as new and starts loading
 * the document types available to the user, defaulting the picker to the first type when nothing
 * is selected. DoSave validates, runs the base save step and adds the document. On success it
 * hands the document to setResult and leaves the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Reply.Forms.Result;
using Xamarin.Forms;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Reply.Forms;
using System.Collections.ObjectModel;
using Reply.Forms.Controls;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
    public class NewDocumentViewModel : DocumentFormViewModel
    {
        public NewDocumentViewModel(Page page, Document model) : base(page, model)
        {
            IsNew = true;
            // LoadData is not awaited, so the constructor returns before the types arrive and the
            // picker fills later.
            LoadData();
        }

        private async void LoadData()
        {
            BusinessResult<List<DocumentType>> types = await new PrivateAreaBusiness().GetUserDocumentTypes();

            if (types.Result != null)
            {
                ObservableCollection<PickerItemViewModel> items = new ObservableCollection<PickerItemViewModel>();
                foreach (DocumentType type in types.Result)
                {
                    items.Add(new PickerItemViewModel() { ID = type.ID.ToString(), Title = type.Description });
                }
                DocumentTypes = items;
                // Keeps a selection already made; otherwise takes the first type, or null when the
                // list is empty.
                if (SelectDocumentType == null)
                    SelectDocumentType = DocumentTypes.FirstOrDefault();

                DocumentTypeSelectViewModel.Items = DocumentTypes;
                DocumentTypeSelectViewModel.SelectedItem = SelectDocumentType;
            }
            else
            {
                // On a failed load the picker stays without items and the error key carried by the
                // result is shown.
                await this.DisplayError <Strings>("lbl_dialog_error_title", types.ErrorKey, "lbl_dialog_error_confirm");
            }
        }

        public async override Task DoSave(Document document)
        {
            BaseValidationResult validation = Validate();

            if (validation.Valid)
            {
                await base.DoSave(document);

                // AddDocument creates a new record here, where the edit form calls UpdateDocument
                // instead.
                Document result = await new PrivateAreaBusiness().AddDocument(document);

                if (result != null)
                {
                    setResult(result);
                    await Page.Navigation.PopAsync();
                }
                else
                {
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
