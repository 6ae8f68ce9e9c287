/*
 * Lists the excursions of one travel as image buttons and routes to the detail and creation pages.
 * The model list and the Excursions collection are kept side by side. LoadData fills both from
 * MyTravelsBusiness, sorted by start date, and the New, delete and update handlers add or remove
 * entries in both by excursion ID. Each button's command calls Show with its excursion ID. Show
 * opens the detail page on the object from Excursion.Clone and subscribes to its delete and update
 * events. ShowHint is recomputed from the button count, so the add-an-excursion hint appears when
 * the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursions
{
    internal class ExcursionsViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Backing list used to look excursions up by ID. LoadData replaces it wholesale, and
        /// afterwards it is edited in step with the buttons.
        /// </summary>
        private List<MyTravelApp.Models.Excursion> model = new List<MyTravelApp.Models.Excursion>();
        private ObservableCollection<ImageButtonViewModel> excursions = new ObservableCollection<ImageButtonViewModel>();
        private bool showHint;

        public ICommand New { get; set; }

        public string NewLabel { get; set; }

        public string NewIcon { get; set; }

        public string Title { get; set; }

        public ObservableCollection<ImageButtonViewModel> Excursions
        {
            get { return excursions; }
            // Raises the change only when a different collection is assigned; the
            // ObservableCollection itself reports item additions and removals.
            set
            {
                if (excursions != value)
                {
                    excursions = value;
                    NotifyPropertyChanged("Excursions");
                }
            }
        }

        public PanelViewModel ExcursionsPanelViewModel { get; set; }

        public PanelViewModel HintPanelViewModel { get; set; }

        public bool ShowHint
        {
            get { return showHint; }
            set
            {
                if (showHint != value)
                {
                    showHint = value;
                    NotifyPropertyChanged("ShowHint");
                }
            }
        }

        public ExcursionsViewModel(Page page, MyTravelApp.Models.Travel travel) : base(page)
        {
            ExcursionsPanelViewModel = new PanelViewModel(travel.Description, Resource("lbl_travels_detail_excursion"));
            HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_detail_add_excursion"));
            Title = Resource("lbl_travels_detail_excursion");
            NewLabel = Resource("lbl_model_new");
            NewIcon = "add.png";

            // LoadData is async void, so the constructor returns before data arrives; Excursions
            // stays empty until the load finishes.
            LoadData(travel.ID);

            New = new CommandViewModel(async () =>
            {
                var excursionForm = new ExcursionFormView();
                var viewmodel = new NewExcursionViewModel(excursionForm, new MyTravelApp.Models.Excursion(), travel.ID);
                excursionForm.BindingContext = viewmodel;
                // The handler appends the new button at the end, so a newly created excursion is
                // not placed by start date until the next load.
                viewmodel.ModelCreated +=
                    (BaseViewModel sender, BaseModel model) =>
                    {
                        this.model.Add((MyTravelApp.Models.Excursion)model);

                        var button = new ImageButtonViewModel(
                            "emergency_numbers_button.png",
                            "elmelia_icon_right.png",
                            ((MyTravelApp.Models.Excursion)model).ID,
                            ((MyTravelApp.Models.Excursion)model).StartPlace,
                            new CommandViewModel((int id) => Show(id), ((MyTravelApp.Models.Excursion)model).ID));

                        this.Excursions.Add(button);
                        // Right after an Add the count is at least 1, so this always hides the
                        // hint.
                        ShowHint = Excursions.Count <= 0;
                    };

                await Page.Navigation.PushAsync(excursionForm);
            });
        }

        async void LoadData(int travelID)
        {
            IsBusy = true;

            var business = new MyTravelsBusiness();
            // A null result is treated as a failed fetch. In that case model stays null and the
            // error branch below leaves the list empty.
            model = await business.GetExcursions(travelID);

            var items = new ObservableCollection<ImageButtonViewModel>();

            if (model == null)
            {
                await this.DisplayError<Strings>("lbl_dialog_error_title", "Eccezione", "lbl_dialog_error_confirm");
            }
            else
            {
                // Sorting happens only here. For example, excursions starting on the 5th, 2nd and
                // 9th appear as 2nd, 5th, 9th.
                foreach (var excursion in model.OrderBy(h => h.StartDate))
                {
                    items.Add(new ImageButtonViewModel(
                        "emergency_numbers_button.png",
                        "elmelia_icon_right.png",
                        excursion.ID,
                        excursion.StartPlace,
                        new CommandViewModel((int id) => Show(id), excursion.ID)));
                }
            }

            // Runs on both the success and the error path, so the busy state ends once the fetch
            // returns.
            IsNotBusy = true;

            this.Excursions = items;

            ShowHint = this.Excursions.Count <= 0;
        }

        async Task Show(int id)
        {
            // SingleOrDefault yields null when no excursion has this ID and throws if two share
            // it.
            var excursion = model.SingleOrDefault(x => x.ID == id);

            var page = new ShowExcursionView();
            var viewmodel = new ShowExcursionViewModel(page, MyTravelApp.Models.Excursion.Clone(excursion));
            viewmodel.ModelDeleted +=
                (sender, args) =>
                {
                    ImageButtonViewModel button = null;
                    MyTravelApp.Models.Excursion excur = null;

                    // The loop scans every button and keeps the last one whose ID matches the
                    // deleted excursion.
                    foreach (var excursion1 in Excursions)
                    {
                        if (excursion1.ID == ((MyTravelApp.Models.Excursion)args).ID)
                        {
                            excur = model.SingleOrDefault(x => x.ID == excursion1.ID);
                            button = excursion1;
                        }
                    }

                    // Nothing changes when no button matches, so a delete for an unknown ID is
                    // ignored.
                    if (button != null)
                    {
                        model.Remove(excur);
                        Excursions.Remove(button);
                        ShowHint = Excursions.Count <= 0;
                    }
                };

            viewmodel.ModelUpdated +=
                (sender, args) =>
                {
                    ImageButtonViewModel button = null;
                    MyTravelApp.Models.Excursion mod = null;

                    foreach (var excursion1 in Excursions)
                    {
                        if (excursion1.ID == ((MyTravelApp.Models.Excursion)args).ID)
                        {
                            mod = model.SingleOrDefault(x => x.ID == excursion1.ID);
                            button = excursion1;
                        }
                    }

                    // The old entry is removed and the updated one appended. With buttons for IDs
                    // 3 and 7, an update of 3 leaves the order 7, 3.
                    if (button != null)
                    {
                        model.Remove(mod);
                        model.Add((MyTravelApp.Models.Excursion)args);
                        Excursions.Remove(button);
                        Excursions.Add(new ImageButtonViewModel(
                            "emergency_numbers_button.png",
                            "elmelia_icon_right.png",
                            ((MyTravelApp.Models.Excursion)args).ID,
                            ((MyTravelApp.Models.Excursion)args).StartPlace,
                            new CommandViewModel((int id2) => Show(id2), ((MyTravelApp.Models.Excursion)args).ID)));
                    }
                };

            page.BindingContext = viewmodel;
            await Page.Navigation.PushAsync(page);
        }
    }
}
