/*
 * Drives the medical-info screens: a list of entries, a read-only detail page, and one form type
 * shared by new and edited entries. MedicaInfosViewModel loads every entry through
 * PrivateAreaBusiness, keeps them as a cache, and builds one button cell per entry whose command
 * opens ShowMedicalInfoViewModel for that entry's ID. Each opener attaches a ModelCreated,
 * ModelUpdated or ModelDeleted handler before pushing the next page, and those handlers keep the
 * cache and the visible cells in step. MedicalInfoViewModel wraps one MedicalInfo and writes
 * bindable property changes straight into it. MedicalInfoFormViewModel copies its input panels
 * into that model on save.
 */
using Reply.Forms;
using Reply.Forms.ViewModels;
using Reply.Forms.Models;
using Xamarin.Forms;
using System;
using MyTravelApp.Models;
using System.Collections.ObjectModel;
using Reply.Forms.Controls;
using MyTravelApp.Business;
using System.Collections.Generic;
using Reply.Forms.Events;
using System.Linq;
using Reply.Forms.Result;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MedicalInfo
{
    /// <summary>
    /// Base for every medical-info page. It holds one MedicalInfo in model and exposes its fields
    /// as bindable properties whose setters write through to it. It also carries command slots,
    /// labels and icons that subclasses fill.
    /// </summary>
    public class MedicalInfoViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Shared with subclasses, and ShowMedicalInfoViewModel replaces it after an edit, so read
        /// it at use time rather than keeping a copy.
        /// </summary>
        protected MyTravelApp.Models.MedicalInfo model;

        private ObservableCollection<PickerItemViewModel> medicalInfoTypes;
        private PickerItemViewModel selectMedicalInfoType;

        /// <summary>
        /// Taken from the model once in the constructor and not refreshed if model is later
        /// replaced.
        /// </summary>
        public int ID { get; set; }
        public ICommand Show { get; set; }

        public ICommand Edit { get; set; }
        public string EditLabel { get; set; }
        public string EditIcon { get; set; }

        public ICommand Destroy { get; set; }
        public string DestroyLabel { get; set; }
        public string DestroyIcon { get; set; }

        public ICommand Save { get; set; }
        public string SaveLabel { get; set; }
        public string SaveIcon { get; set; }


        public ICommand Undo { get; set; }
        public string UndoLabel { get; set; }
        public string UndoIcon { get; set; }

        public ICommand New { get; set; }
        public string NewLabel { get; set; }
        public string NewIcon { get; set; }

        /// <summary>
        /// Set only by NewMedicalInfoViewModel and raises no change notification, so it has to be
        /// set before the view reads it.
        /// </summary>
        public bool IsNew { get; set; }

        public ObservableCollection<PickerItemViewModel> MedicalInfoTypes
        {
            get
            {
                return medicalInfoTypes;
            }
            set
            {
                // Uses a reference comparison: assigning the same collection instance again is
                // ignored, while a new instance raises a change for MedicalInfoTypes.
                if (medicalInfoTypes != value)
                {
                    medicalInfoTypes = value;
                    NotifyPropertyChanged("MedicalInfoTypes");
                }
            }
        }

        public PickerItemViewModel SelectMedicalInfoType {
            get { return selectMedicalInfoType; }
            set
            {
                {
                    // On a real change, the picked item's ID and Title are also copied into the
                    // model. For example, an item with ID "4" sets MedicalInfoTypeID to 4, and a
                    // non-numeric ID makes int.Parse throw.
                    if (selectMedicalInfoType != value)
                    {
                        selectMedicalInfoType = value;
                        NotifyPropertyChanged("SelectMedicalInfoType");
                        model.MedicalInfoTypeID = int.Parse(SelectMedicalInfoType.ID);
                        model.DescriptionType = SelectMedicalInfoType.Title;
                    }
                }
            }
        }

        public string DescriptionPlaceholder { get; set; }
        /// <summary>
        /// Description, Antidote, Note and DescriptionType read and write the model directly. They
        /// notify only when the string actually differs, so setting the same text again raises no
        /// event.
        /// </summary>
        public string Description {
            get { return model.Description; }
            set
            {
                if (model.Description != value)
                {
                    model.Description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public string AntidotePlaceholder { get; set; }
        public string Antidote
        {
            get { return model.Antidote; }
            set
            {
                if (model.Antidote != value)
                {
                    model.Antidote = value;
                    NotifyPropertyChanged("Antidote");
                }
            }
        }

        public string NotePlaceholder { get; set; }
        public string Note
        {
            get { return model.Note; }
            set
            {
                if (model.Note != value)
                {
                    model.Note = value;
                    NotifyPropertyChanged("Note");
                }
            }
        }

        public string DescriptionType
        {
            get { return model.DescriptionType; }
            set
            {
                if (model.DescriptionType != value)
                {
                    model.DescriptionType = value;
                    NotifyPropertyChanged("DescriptionType");
                }
            }
        }

        /// <summary>
        /// Stores the model, then fills labels from resources and icons by file name. The commands
        /// stay null here and are assigned by subclasses.
        /// </summary>
        public MedicalInfoViewModel(Page page, MyTravelApp.Models.MedicalInfo model) : base(page)
        {
            this.model = model;
            ID = model.ID;
            
            // Set labels.
            EditLabel = Resource("lbl_model_edit");
            DestroyLabel = Resource("lbl_model_destroy");
            SaveLabel = Resource("lbl_model_save");
            UndoLabel = Resource("lbl_model_undo");
            NewLabel = Resource("lbl_model_new");

            EditIcon = "edit.png";
            NewIcon = "add.png";
            UndoIcon = "cancel.png";
            DestroyIcon = "delete.png";
            SaveIcon = "check.png";
        }
    }

    /// <summary>
    /// Read-only detail page. Four panels show type, description, antidote and note. Edit opens the
    /// form, and Destroy deletes the entry after confirmation.
    /// </summary>
    public class ShowMedicalInfoViewModel : MedicalInfoFormViewModel
    {
        public ShowMedicalInfoViewModel(Page page, MyTravelApp.Models.MedicalInfo model) : base(page, model)
        {
            // Data panels
            ShowMedicalInfoPanelViewModel = new PanelViewModel(
                Resource("lbl_private_my_medical_info_title"),
                model.DescriptionType);
            DescriptionMedicalInfoPanelViewModel = new PanelViewModel(
                Resource("lbl_private_my_medical_info_description"),
                model.Description);  
            AntidotePanelViewModel = new PanelViewModel(
               Resource("lbl_private_my_medical_info_antidote"),
                model.Antidote);
            NotePanelViewModel = new PanelViewModel(
                Resource("lbl_travels_location_note"),
               model.Note);

            // Edit
            Edit = new CommandViewModel(async () =>
            {
                // The form receives MedicalInfo.Clone(this.model) rather than this.model itself,
                // and the panels on this page change only when ModelUpdated fires.
                var medicalInfoFormView = new MedicalInfoFormView();
                var editMedicalInfoViewModel = new EditMedicalInfoViewModel(medicalInfoFormView, MyTravelApp.Models.MedicalInfo.Clone(this.model));
                medicalInfoFormView.BindingContext = editMedicalInfoViewModel;

                editMedicalInfoViewModel.ModelUpdated += (BaseViewModel sender, BaseModel args) =>
                {
                    // Replaces the held model and refreshes each panel's text by hand, because the
                    // panels were built from plain strings and do not follow the model.
                    this.model = (MyTravelApp.Models.MedicalInfo)args;

                    ShowMedicalInfoPanelViewModel.Description = ((MyTravelApp.Models.MedicalInfo)args).DescriptionType;
                    DescriptionMedicalInfoPanelViewModel.Description = ((MyTravelApp.Models.MedicalInfo)args).Description;
                    AntidotePanelViewModel.Description = ((MyTravelApp.Models.MedicalInfo)args).Antidote;
                    NotePanelViewModel.Description = ((MyTravelApp.Models.MedicalInfo)args).Note;

                    // Forwards the updated record through setResult, so this page reports the edit
                    // in turn to whoever opened it.
                    setResult((MyTravelApp.Models.MedicalInfo)args);
                };

                // The handler is attached before the push, so it is in place for any result the
                // form produces.
                await Page.Navigation.PushAsync(medicalInfoFormView);
            });  

            Destroy = new CommandViewModel(async () =>
            {
                var confirm = await Page.DisplayAlert(
                                    Resource("lbl_contacts_replay_confirm_title"),
                                    Resource("lbl_private_my_medical_erase_confirm"),
                                    Resource("lbl_contacts_replay_confirm_yes"),
                                    Resource("lbl_contacts_replay_confirm_no"));
                
                // DisplayAlert returns true only for the accept button. Declining leaves the entry
                // and the page untouched.
                if (confirm)
                {
                    var privateAreaBusiness = new PrivateAreaBusiness();
                    var deletedModel = await privateAreaBusiness.RemoveMedicalInfo(this.model);

                    // The record returned by RemoveMedicalInfo is passed on before the page is
                    // popped. The list page's ModelDeleted handler matches on its ID to drop the
                    // cell.
                    setResult(deletedModel);

                    await Page.Navigation.PopAsync();
                }
            });
        }
    }

    /// <summary>
    /// Form base shared by the new and edit pages. It builds a type picker and one text panel per
    /// field from the model's current values, and wires Save to DoSave(model) and Undo to DoUndo.
    /// </summary>
    public class MedicalInfoFormViewModel : MedicalInfoViewModel
    {
        // Data panels
        public PanelViewModel MedicalInfoPanelViewModel { get; set; }
        /// <summary>
        /// Picker for the type. At save time its SelectedItem supplies both DescriptionType and
        /// MedicalInfoTypeID.
        /// </summary>
        public SelectInputPanelViewModel MedicalInfoTypeSelectViewModel { get; set; }
        public TextInputPanelViewModel DescriptionTextViewModel { get; set; }
        public TextInputPanelViewModel AntidoteTextViewModel { get; set; }
        public TextInputPanelViewModel NoteTextViewModel { get; set; }

        // Show data panels
        public PanelViewModel ShowMedicalInfoPanelViewModel { get; set; }
        /// <summary>
        /// Display-only panels used by ShowMedicalInfoViewModel, which inherits this form class.
        /// The form constructor leaves them null.
        /// </summary>
        public PanelViewModel DescriptionMedicalInfoPanelViewModel { get; set; }
        public PanelViewModel AntidotePanelViewModel { get; set; }
        public PanelViewModel NotePanelViewModel { get; set; }


        /// <summary>
        /// Copies panel values into the given model without validating or storing it. Subclasses
        /// validate first, call this, then send the model to the business layer.
        /// </summary>
        public virtual async Task DoSave(MyTravelApp.Models.MedicalInfo medicalInfo)
        {
            medicalInfo.Description = DescriptionTextViewModel.Text;
            medicalInfo.DescriptionType = MedicalInfoTypeSelectViewModel.SelectedItem.Title;
            // Needs a selected picker item whose ID string is numeric, for example "7" becomes 7.
            medicalInfo.MedicalInfoTypeID = int.Parse(MedicalInfoTypeSelectViewModel.SelectedItem.ID);
            medicalInfo.Antidote = AntidoteTextViewModel.Text;
            medicalInfo.Note = NoteTextViewModel.Text;

            // Awaits an empty task and does no work of its own.
            await Task.Run(() =>
            {});
        }

        /// <summary>
        /// Undo only pops the page; DoSave is never called, so the panel input is not copied into
        /// the model.
        /// </summary>
        public virtual async Task DoUndo()
        {
            await Page.Navigation.PopAsync();
        }

        public MedicalInfoFormViewModel(Page page, MyTravelApp.Models.MedicalInfo model) : base(page, model)
        {
            // Create panels
            MedicalInfoPanelViewModel = new PanelViewModel(
                Resource("lbl_private_my_medical_info_add_section"),
                String.Empty);
            
            // Built from MedicalInfoTypes and SelectMedicalInfoType, which are still unset at this
            // point. NewMedicalInfoViewModel fills Items and SelectedItem once the types load.
            MedicalInfoTypeSelectViewModel = new SelectInputPanelViewModel(
                Resource("lbl_private_my_medical_info_type"),
                Resource("lbl_private_my_medical_info_type_hint"),
                true,
                MedicalInfoTypes,
                SelectMedicalInfoType);
            DescriptionTextViewModel = new TextInputPanelViewModel(
                 model.Description,
                 Resource("lbl_private_my_medical_info_description"),
                 true,
                 Resource("lbl_private_my_medical_info_description"));
            AntidoteTextViewModel = new TextInputPanelViewModel(
                 model.Antidote,
                 Resource("lbl_private_my_medical_info_antidote"),
                 true,
                 Resource("lbl_private_my_medical_info_antidote"),
                 Keyboard.Default,
                 false);
            NoteTextViewModel = new TextInputPanelViewModel(
                 model.Note,
                 Resource("lbl_travels_location_note"),
                 true,
                 Resource("lbl_travels_location_note"),
                 Keyboard.Default,
                 false);

            // Save command
            Save = new CommandViewModel(async () =>
            {
                // Passes the model given to the constructor, which is the same object held in the
                // model field, so DoSave's writes land there.
                await DoSave(model);
            });

            Undo = new CommandViewModel(async () =>
            {
                await DoUndo();
            });
        }
    }

    /// <summary>
    /// Form for a new entry. It loads the type list on construction and, on a valid save, adds the
    /// record through AddMedicalInfo.
    /// </summary>
    public class NewMedicalInfoViewModel : MedicalInfoFormViewModel
    {
        public NewMedicalInfoViewModel(Page page, MyTravelApp.Models.MedicalInfo model) : base(page, model)
        {
            IsNew = true;

            // LoadData is async void, so the constructor returns before the types arrive. IsBusy
            // covers the wait.
            LoadData();
        }

        private async void LoadData()
        {
			IsBusy = true;

            var types = await new PrivateAreaBusiness().GetAllMedicalInfoTypes();

            var medicalInfoTypes = new ObservableCollection<PickerItemViewModel>();

            // A null Result marks a failed request. In that case the picker gets no items and the
            // response's ErrorKey is shown as the message.
            if (types.Result != null)
            {
                foreach (MedicalInfoType item in types.Result){
                      // Each type becomes a picker item with its numeric ID as a string, for
                      // example ID 3 gives "3", which DoSave later parses back.
                      medicalInfoTypes.Add(new PickerItemViewModel{
                        ID = item.ID.ToString(),
                        Title = item.Description,
                      });
                }


                // Both the view model's list and the picker panel's Items are set, because the
                // panel was created before any types existed.
                MedicalInfoTypes = medicalInfoTypes;
                MedicalInfoTypeSelectViewModel.Items = MedicalInfoTypes;
				MedicalInfoTypeSelectViewModel.SelectedItem = SelectMedicalInfoType;
            }
            else
            {
				await DisplayError<Strings>(
					"lbl_dialog_error_title",
					types.ErrorKey,
					"lbl_dialog_error_confirm");
            }

			// Cleared on both branches once the request has finished.
			IsBusy = false;
        }

        /// <summary>
        /// Validation comes first. On success the base DoSave fills the model before AddMedicalInfo
        /// is called. A null reply counts as failure and keeps the form open.
        /// </summary>
        public override async Task DoSave(MyTravelApp.Models.MedicalInfo medicalInfo)
        {
            var validation = Validate();

            if (validation.Valid)
            {
                await base.DoSave(medicalInfo);

                var privateAreaBusiness = new PrivateAreaBusiness();

                var saved = await privateAreaBusiness.AddMedicalInfo(medicalInfo);

                if (saved != null)
                {
					// The record returned by AddMedicalInfo, rather than medicalInfo, is passed on
					// through setResult.
					setResult(saved);
                    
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

    /// <summary>
    /// List page. It keeps every loaded MedicalInfo in model as a cache and one
    /// ImageButtonViewModel per entry in MedicalInfos, and shows a hint panel when the list is
    /// empty.
    /// </summary>
    public class MedicaInfosViewModel : MyTravelViewModel
    {
        private List<MyTravelApp.Models.MedicalInfo> model;

        private ObservableCollection<ImageButtonViewModel> medicalInfos;
        private bool showHint;

        public ICommand New { get; set; }
        public string NewLabel { get; set; }
        public string NewIcon { get; set; }
        public string Title { get; set; }

        public ObservableCollection<ImageButtonViewModel> MedicalInfos {
            get 
            {
                // A null collection starts LoadData, whose async work sets MedicalInfos later.
                // Until then the getter returns null.
                if (medicalInfos == null)
                {
                    LoadData();
                } 

                return medicalInfos; 
            }
            set
            {
                if (medicalInfos != value)
                {
                    medicalInfos = value;
                    NotifyPropertyChanged("MedicalInfos");
                }
            }
        }

        // Show data panels
        public PanelViewModel MedicalInfosPanelViewModel { get; set; }
        public PanelViewModel HintPanelViewModel { get; set; }
        public bool ShowHint
        {
            get
            {
                return showHint;
            }
            set
            {
                if (showHint != value)
                {
                    showHint = value;
                    NotifyPropertyChanged("ShowHint");
                }
            }
        }

        public MedicaInfosViewModel(Page page) : base(page)
        {
            // Show data panels
            MedicalInfosPanelViewModel = new PanelViewModel(
                Resource("lbl_private_my_medical_info_title"),
                String.Empty);

            HintPanelViewModel = new PanelViewModel(
                String.Empty, 
                Resource("lbl_private_my_medical_info_hint_message"));
            // Set title.
            Title = Resource("lbl_private_my_medical_info_title");

            // Set labels.
            NewLabel = Resource("lbl_model_new");

            // Set icons.
            NewIcon = "add.png";

            // Load data.
            LoadData();

            // New opens the form with an empty MedicalInfo. The ModelCreated handler appends the
            // created record to the cache, appends a cell for it to the list, and hides the hint.
            New = new CommandViewModel(async () =>
            {
                var medicalInfoFormView = new MedicalInfoFormView();
                var newMedicalInfoViewModel = new NewMedicalInfoViewModel(medicalInfoFormView, new MyTravelApp.Models.MedicalInfo());
                newMedicalInfoViewModel.ModelCreated += (BaseViewModel sender, BaseModel args) =>
                {
                    // Update cached
                    model.Add((MyTravelApp.Models.MedicalInfo)args);

                    // Add medical info
                    var medicalInfoCellViewModel = new ImageButtonViewModel(
                      "emergency_numbers_button.png",
                      "elmelia_icon_right.png",
                      ((MyTravelApp.Models.MedicalInfo)args).ID,
                      ((MyTravelApp.Models.MedicalInfo)args).DescriptionType,
                      new CommandViewModel(Show, ((MyTravelApp.Models.MedicalInfo)args).ID)
                    );

                    // Adds to the backing field directly. The cell appears because the collection
                    // is observable, so no property change is needed.
                    medicalInfos.Add(medicalInfoCellViewModel);

                    ShowHint = false;
                };

                medicalInfoFormView.BindingContext = newMedicalInfoViewModel;
                await Page.Navigation.PushAsync(medicalInfoFormView);
            });
        }

        /// <summary>
        /// Fetches all entries and builds one cell per entry, keyed by its ID, whose command calls
        /// Show with that ID. It then publishes the collection in one assignment, so bindings see a
        /// single change.
        /// </summary>
        private async void LoadData()
        {
            var privateAreaBusiness = new PrivateAreaBusiness();

            model = await privateAreaBusiness.GetMedicalInfo();

            var medicalInfoCellViewModels = new ObservableCollection<ImageButtonViewModel>();

            foreach (var medicalInfo in model)
            {
                var medicalInfoCellViewModel = new ImageButtonViewModel(
                  "emergency_numbers_button.png",
                  "elmelia_icon_right.png",
                  medicalInfo.ID,
                  medicalInfo.DescriptionType,
                  new CommandViewModel(Show, medicalInfo.ID)
                );
                      
                medicalInfoCellViewModels.Add(medicalInfoCellViewModel);
            }

            // Bind resulting data collection
            MedicalInfos = medicalInfoCellViewModels;

            // Zero entries shows the hint; one or more hides it.
            ShowHint = (MedicalInfos.Count <= 0);
        }

        /// <summary>
        /// Opens the detail page for one cached entry and attaches handlers that update the cache
        /// and the list when that entry is deleted or edited.
        /// </summary>
        private async Task Show(int id) 
        {
            var privateAreaBusiness = new PrivateAreaBusiness();
            // IDs in the cache must be unique: SingleOrDefault throws on two matches and returns
            // null when none match.
            var medicalInfo = model.SingleOrDefault(x => x.ID == id);

            var showMedicalInfoView = new ShowMedicalInfoView();
            var showMedicalInfoViewModel = new ShowMedicalInfoViewModel(showMedicalInfoView, medicalInfo);

            showMedicalInfoViewModel.ModelDeleted += (BaseViewModel sender, BaseModel args) =>
            {
                ImageButtonViewModel medicalInfoCellViewModelToDelete = null;
                MyTravelApp.Models.MedicalInfo medcialInfoToDelete = null;

                // The whole list is scanned. If several cells share the ID, the last one found is
                // the one removed.
                foreach (var item in MedicalInfos)
                {
                    if (item.ID == ((MyTravelApp.Models.MedicalInfo)args).ID)
                    {
                        medcialInfoToDelete = model.SingleOrDefault(x => x.ID == item.ID);
                        medicalInfoCellViewModelToDelete = item;
                    }
                }

                // If no cell matches, nothing changes. Otherwise both the cached record and its
                // cell are removed, and the hint is re-evaluated.
                if (medicalInfoCellViewModelToDelete != null)
                {
                    // Update cache
                    model.Remove(medcialInfoToDelete);
                       
                    // Remove from collection
                    MedicalInfos.Remove(medicalInfoCellViewModelToDelete);

                    ShowHint = (MedicalInfos.Count <= 0);
                }
            };

            showMedicalInfoViewModel.ModelUpdated += (BaseViewModel sender, BaseModel args) =>
            {
                ImageButtonViewModel medicalInfoCellViewModelToDelete = null;
                MyTravelApp.Models.MedicalInfo medicalInfoToDelete = null;

                foreach (var item in MedicalInfos)
                {
                    if (item.ID == ((MyTravelApp.Models.MedicalInfo)args).ID)
                    {
                        medicalInfoToDelete = model.SingleOrDefault(x => x.ID == item.ID);
                        medicalInfoCellViewModelToDelete = item;
                    }
                }

                // The old cell is removed and a new one is appended, so an edited entry moves to
                // the end: with cells A, B, C, editing A gives B, C, A.
                if (medicalInfoCellViewModelToDelete != null)
                {
                    // Update cache
                    model.Remove(medicalInfoToDelete);
                    // The edited record replaces the cached one by removal and append, so the
                    // cache order changes the same way as the cells.
                    model.Add((MyTravelApp.Models.MedicalInfo)args);

                    // Remove from collection
                    MedicalInfos.Remove(medicalInfoCellViewModelToDelete);

                    // Create updated cell view model.
                    var medicalInfoCellViewModel = new ImageButtonViewModel(
                        "emergency_numbers_button.png",
                        "elmelia_icon_right.png",
                        ((MyTravelApp.Models.MedicalInfo)args).ID,
                        ((MyTravelApp.Models.MedicalInfo)args).DescriptionType,
                        new CommandViewModel(Show, ((MyTravelApp.Models.MedicalInfo)args).ID)
                    );

                    // Add updated medical info
                    MedicalInfos.Add(medicalInfoCellViewModel);
                }
            };

            // The handlers are attached before the page is pushed, so they are in place for any
            // result from it.
            showMedicalInfoView.BindingContext = showMedicalInfoViewModel;

            await Page.Navigation.PushAsync(showMedicalInfoView);
        }
    }
}
