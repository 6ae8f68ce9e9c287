/*
 * Shows the user's vaccinations as a list of buttons and keeps two collections in step, matched by
 * ID: the model list of UserVaccination records and the Vaccinations collection of buttons. Data
 * loads in the background from the constructor. The New command and the detail page report changes
 * through the ModelCreated, ModelUpdated and ModelDeleted events. Each handler edits both
 * collections and refreshes the hint shown when the list is empty.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Events;
using Reply.Forms.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations
{
    public class MyVaccinationsViewModel : MyTravelViewModel
    {

        public ICommand New { get; set; }
        public string NewLabel { get; set; }
        public string NewIcon { get; set; }


        public string Title { get; set; }


        /// <summary>
        /// Replaced wholesale by LoadData and edited in place by the event handlers; the setter
        /// raises a change notification only when a different collection is assigned.
        /// </summary>
        private ObservableCollection<ImageButtonViewModel> vaccinations = new ObservableCollection<ImageButtonViewModel>();
        public ObservableCollection<ImageButtonViewModel> Vaccinations
        {
            get { return this.vaccinations; }
            set
            {
                if (this.vaccinations != value)
                {
                    this.vaccinations = value;
                    this.NotifyPropertyChanged("Vaccinations");
                }
            }
        }

        public PanelViewModel VaccinationsPanelViewModel { get; set; }
        public PanelViewModel HintPanelViewModel { get; set; }

        /// <summary>
        /// True only while there are no vaccination buttons, so the hint panel takes the place of
        /// an empty list.
        /// </summary>
        private bool showHint = false;
        public bool ShowHint
        {
            get { return this.showHint; }
            set
            {
                if (this.showHint != value)
                {
                    this.showHint = value;
                    this.NotifyPropertyChanged("ShowHint");
                }
            }
        }

        public MyVaccinationsViewModel(Page page)
            : base(page)
        {

            this.VaccinationsPanelViewModel = new PanelViewModel(this.Resource("lbl_private_myvaccination_vaccination_title"), string.Empty);

            this.HintPanelViewModel = new PanelViewModel(string.Empty, this.Resource("lbl_private_myvaccination_hint_message"));

            this.Title = this.Resource("lbl_private_myvaccination_vaccination_title");
            this.NewLabel = this.Resource("lbl_model_new");
            this.NewIcon = "add.png";
            // Marks the page busy before starting the load. The load is not awaited, so the
            // constructor returns while the data is still being fetched.
            this.IsBusy = true;
            LoadData();
            this.New = new CommandViewModel(async () =>
            {
                var page = new MyVaccinationFormView();
                // Each new entry starts from an empty UserVaccination; the list learns of it only
                // if the form raises ModelCreated.
                var formViewModel = new NewMyVaccinationViewModel(page, new UserVaccination());
                page.BindingContext = formViewModel;
                formViewModel.ModelCreated += delegate (BaseViewModel sender, Reply.Forms.Models.BaseModel args) {
                    this.model.Add((UserVaccination) args);
                    // The button carries the vaccination ID, and its command calls Show with that
                    // ID, so a tap opens the matching record.
                    var add = new ImageButtonViewModel(
                            "emergency_numbers_button.png",
                            "elmelia_icon_right.png",
                            ((UserVaccination)args).ID,
                            ((UserVaccination)args).Description,
                            new CommandViewModel(this.Show, ((UserVaccination)args).ID)
                        );
                    this.vaccinations.Add(add);
                    this.ShowHint = false;
                };

                await this.Page.Navigation.PushAsync(page);
            });


        }

        /// <summary>
        /// Holds the records behind the buttons, matched to them by ID; Show and the event handlers
        /// look records up here by that ID.
        /// </summary>
        private List<UserVaccination> model = new List<UserVaccination>();

        /// <summary>
        /// Declared async void so it can be started from the constructor. It replaces the record
        /// list with the fetched one, rebuilds every button and assigns them in one step, which
        /// raises a single Vaccinations change notification.
        /// </summary>
        private async void LoadData()
        {
            var business = new PrivateAreaBusiness();
            this.model = await business.GetMyVaccinations();

            this.IsNotBusy = true;

            var data = new ObservableCollection<ImageButtonViewModel>();
            foreach (UserVaccination v in model)
            {
                data.Add(new ImageButtonViewModel(
                        "emergency_numbers_button.png",
                        "elmelia_icon_right.png",
                        v.ID,
                        v.Description,
                        new CommandViewModel(this.Show, v.ID)
                    )
                );
            }
            this.Vaccinations = data;
            // For example, zero fetched records give a count of 0, so the hint is shown.
            this.ShowHint = this.Vaccinations.Count <= 0;
        }

        private async Task Show(int id)
        {
            var business = new PrivateAreaBusiness();
            // SingleOrDefault throws if two records share the ID and returns null if none does.
            var original = this.model.SingleOrDefault(x => x.ID == id);



            var page = new ShowMyVaccinationView();
            // The detail page works on a clone, so edits there leave the listed record untouched
            // until ModelUpdated swaps it in.
            var viewModel = new ShowMyVaccinationViewModel(page, UserVaccination.Clone(original));
            // Finds the button with the updated ID and the record behind it, removes both and
            // appends fresh ones at the end, so an edited entry moves to the bottom of the list.
            viewModel.ModelUpdated += delegate (BaseViewModel sender, Reply.Forms.Models.BaseModel args) {
                ImageButtonViewModel buttonToRemove = null;
                UserVaccination buttonToRemoveModel = null;
                foreach (var button in this.Vaccinations) {
                    if (button.ID == ((UserVaccination)args).ID)
                    {
                        buttonToRemoveModel = this.model.SingleOrDefault(x => x.ID == button.ID);
                        buttonToRemove = button;
                    }
                }
                if(buttonToRemove != null)
                {
                    this.model.Remove(buttonToRemoveModel);
                    this.model.Add((UserVaccination) args);
                    this.Vaccinations.Remove(buttonToRemove);
                    this.Vaccinations.Add(
                        new ImageButtonViewModel(
                            "emergency_numbers_button.png",
                            "elmelia_icon_right.png",
                            ((UserVaccination)args).ID,
                            ((UserVaccination)args).Description,
                            new CommandViewModel(this.Show, ((UserVaccination)args).ID)
                        )
                    );
                }
            };
            // Removes the deleted record and its button, and shows the hint again if that was the
            // last one.
            viewModel.ModelDeleted += delegate (BaseViewModel sender, Reply.Forms.Models.BaseModel args) {
                ImageButtonViewModel buttonToRemove = null;
                UserVaccination buttonToRemoveModel = null;
                foreach (var button in this.Vaccinations)
                {
                    if (button.ID == ((UserVaccination)args).ID)
                    {
                        buttonToRemoveModel = this.model.SingleOrDefault(x => x.ID == button.ID);
                        buttonToRemove = button;
                    }
                }
                if (buttonToRemove != null)
                {
                    this.model.Remove(buttonToRemoveModel);
                    this.Vaccinations.Remove(buttonToRemove);
                    this.ShowHint = this.Vaccinations.Count <= 0;
                }
            };
            page.BindingContext = viewModel;

            await Page.Navigation.PushAsync( page );
        }
    }
}
