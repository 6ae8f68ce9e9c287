/*
 * Drives the edit form for an existing medical info entry. The constructor titles the panel, then
 * loads every medical info type on the main thread, builds picker items and preselects the one
 * whose ID matches the model's type. DoSave validates, runs the base save step and sends the
 * update. On success it passes the saved entry to setResult and pops the page; a failed load or
 * update shows an alert instead.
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

namespace MyTravelApp.MVVM.Pages.PrivateArea.MedicalInfo
{
    public class EditMedicalInfoViewModel : MedicalInfoFormViewModel
    {
        public EditMedicalInfoViewModel(Page page, Models.MedicalInfo model)
            : base(page, model)
        {
            MedicalInfoPanelViewModel.Label = Resource("lbl_private_my_medical_info_edit_section");
            
            // Loads on the main thread after the constructor returns; IsBusy stays set for the
            // whole load, so the form shows as busy until the picker is filled or the error shown.
            Device.BeginInvokeOnMainThread(async () =>
            {
                IsBusy = true;
                BusinessResult<List<MedicalInfoType>> types = await new PrivateAreaBusiness().GetAllMedicalInfoTypes();
                ObservableCollection<PickerItemViewModel> items = new ObservableCollection<PickerItemViewModel>();
                if (types.Result != null)
                {
                    foreach (MedicalInfoType type in types.Result)
                    {
                        PickerItemViewModel item = new PickerItemViewModel()
                        {
                            ID = type.ID.ToString(),
                            Title = type.Description
                        };
                        // IDs are compared as strings, so a model type of 4 selects the item built
                        // from type ID 4 ("4" == "4"). If no ID matches, SelectMedicalInfoType
                        // keeps whatever value it already had.
                        if (item.ID == model.MedicalInfoTypeID.ToString())
                        {
                            SelectMedicalInfoType = item;                            
                        }
                        items.Add(item);
                    }
                    MedicalInfoTypes = items;
                    // Items is assigned before SelectedItem so the selected entry belongs to the
                    // list the picker now holds.
                    MedicalInfoTypeSelectViewModel.Items = items;
                    MedicalInfoTypeSelectViewModel.SelectedItem = SelectMedicalInfoType;                  
                } else {
                    // On a failed load the picker gets no items and the error key carried by the
                    // result is shown.
                    await DisplayError<Strings>("lbl_dialog_error_title", types.ErrorKey, "lbl_dialog_error_confirm");
                }
                IsBusy = false;
            });
        }

        public async override Task DoSave(Models.MedicalInfo medicalInfo)
        {
            BaseValidationResult validation = Validate();

            if (validation.Valid)
            {
                // The base save step runs only after validation passes and before the update call
                // receives medicalInfo.
                await base.DoSave(medicalInfo);

                Models.MedicalInfo result = await new PrivateAreaBusiness().UpdateMedicalInfo(medicalInfo);

                if (result != null)
                {
                    setResult(result);
                    await Page.Navigation.PopAsync();
                }
                else
                {
                    // A null result leaves the page open, so the user can correct the form and
                    // save again.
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
