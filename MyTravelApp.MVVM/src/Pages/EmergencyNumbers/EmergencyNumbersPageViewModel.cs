/*
 * Loads the list of nations into a country picker and shows the emergency numbers of whichever
 * country the user picks. The constructor builds the title panel and an empty picker, then starts
 * LoadData. LoadData fetches the nations, keeps them in the nations field and fills the picker
 * through RefreshNations. Choosing a country runs the picker callback, which passes the item ID to
 * LoadEmergencyNumbers. That method fetches every emergency number, keeps only those for the
 * chosen nation and publishes one panel per number through EmergencyNumbers. RefreshNumbers also
 * reads the shared nations field to group numbers by nation.
 */
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.Main.Menu;
using MyTravelApp.MVVM.Resources;
using MyTravelApp.Models;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace MyTravelApp.MVVM.Pages.EmergencyNumbers
{
    public class EmergencyNumbersPageViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Result of the last GetNations call; RefreshNations turns it into picker items and
        /// RefreshNumbers walks it to group numbers per nation.
        /// </summary>
        private List<Nation> nations;
        /// <summary>
        /// Only the numbers of the currently chosen nation; it is replaced on every selection.
        /// </summary>
        private List<EmergencyNumber> numbersCollection;

        private ObservableCollection<PanelViewModel> numbers;
        public ObservableCollection<PanelViewModel> EmergencyNumbers
        {
            get { return numbers; }
            set
            {
                // Notifies only when a different instance is assigned, and LoadEmergencyNumbers
                // always assigns a freshly built collection, so each selection refreshes the view.
                if (value != numbers)
                {
                    numbers = value;
                    NotifyPropertyChanged("EmergencyNumbers");
                }
            }
        }

        private List<EmergencyNumbersViewModel> items;
        public List<EmergencyNumbersViewModel> Items
        {
            get { return items; }
            set
            {
                if (value != items)
                {
                    items = value;
                    NotifyPropertyChanged("Items");
                }
            }
        }

        public SelectInputPanelViewModel CountrySelectViewModel { get; set; }
        public PanelViewModel EmergencyNumbersPanelViewModel { get; set; }

        public EmergencyNumbersPageViewModel(Page page, Travel travel)
            : base(page)
        {
            TitleFontName = Configuration.Get().BoldFontFamily;
            DescriptionFontName = Configuration.Get().FontFamily;

            EmergencyNumbersPanelViewModel = new PanelViewModel(Resource("lbl_travels_emergencynumbers_title"), string.Empty);

            // The picker starts with no items and no selection. The callback ignores a null item;
            // otherwise it passes x.ID on, which must be an integer string because
            // LoadEmergencyNumbers parses it. RefreshNations builds these IDs from
            // nation.ID.ToString().
            CountrySelectViewModel = new SelectInputPanelViewModel(Resource("lbl_travels_embassy_country"), Resource("lbl_travels_embassy_country"),
                true, new ObservableCollection<PickerItemViewModel>(), null, false, async (x) =>
                {
                    if (x != null)
                    {
                        IsBusy = true;
                        await this.LoadEmergencyNumbers(x.ID);
                        IsNotBusy = true;
                    }
                });

            // LoadData is async void, so the constructor returns before the nations arrive and the
            // picker stays empty until the fetch completes.
            LoadData();
        }

        public string TitleFontName { get; set; }
        public string DescriptionFontName { get; set; }

        private async void LoadData()
        {
            IsBusy = true;

            var result = await new MyTravelsBusiness().GetNations();

            nations = result.Result;

            // The error dialog does not stop the method: RefreshNations still runs and leaves the
            // picker unchanged when the list is null.
            if (result != null && result.Error != null)
            {
                this.DisplayError<Strings>(StringsConstants.lbl_dialog_error_title, result.ErrorKey, StringsConstants.lbl_dialog_error_confirm);
            }

            RefreshNations(nations);
            IsNotBusy = true;
        }

        private void RefreshUi(List<EmergencyNumbersViewModel> i)
        {
            Items = i;
        }

        /// <summary>
        /// Maps each nation to a picker item (ID = nation.ID as text, Title = Description) and
        /// preselects the first. An empty list gives no items and a null selection.
        /// </summary>
        private void RefreshNations(List<Nation> result)
        {
            if (result != null)
            {
                var pickerItems = new ObservableCollection<PickerItemViewModel>();

                foreach (var nation in result)
                {
                    pickerItems.Add(new PickerItemViewModel() { ID = nation.ID.ToString(), Title = nation.Description });
                }

                CountrySelectViewModel.Items = pickerItems;
                CountrySelectViewModel.SelectedItem = pickerItems.FirstOrDefault();
            }
        }

        /// <summary>
        /// On a background task, builds one group per known nation, each holding that nation's
        /// numbers formatted as "Description: Number". For example, an entry Police/112 becomes
        /// "Police: 112". Nations without numbers get an empty group, and a failed or null result
        /// returns an empty list.
        /// </summary>
        private async Task<List<EmergencyNumbersViewModel>> RefreshNumbers(BusinessResult<List<EmergencyNumber>> result)
        {
            var i = new List<EmergencyNumbersViewModel>();

            await Task.Run(() =>
            {
                if (result != null && result.Error == null)
                {
                    if (nations != null)
                    {
                        foreach (var nation in nations)
                        {
                            List<EmergencyNumberViewModel> list = new List<EmergencyNumberViewModel>();

                            foreach (var x in result.Result.Where(number => number.NationID == nation.ID).ToList())
                            {
                                list.Add(new EmergencyNumberViewModel(this.Page, x.Description + ": " + x.Number));
                            }

                            EmergencyNumbersViewModel vm = new EmergencyNumbersViewModel(this.Page, nation.Description, list);

                            i.Add(vm);
                        }
                    }
                }
            });

            return i;
        }

        private async Task LoadEmergencyNumbers(string nationId)
        {
            // Fetches the whole list on every selection and filters it locally. For example,
            // nationId "7" is parsed to 7 and only entries with NationID 7 are kept.
            var result = await new MyTravelsBusiness().GetEmergencyNumbers();

            // A null Result shows the error for result.ErrorKey and leaves the previously shown
            // numbers in place.
            if (result.Result != null)
            {
                numbersCollection = result.Result.Where(x => x.NationID == int.Parse(nationId)).ToList();

                var numberPanels = new ObservableCollection<PanelViewModel>();

                foreach (var emergencyNumber in numbersCollection)
                {
                    numberPanels.Add(new PanelViewModel(emergencyNumber.Description, emergencyNumber.Number));
                }

                EmergencyNumbers = numberPanels;
            }
            else
            {
                await this.DisplayError<Strings>(StringsConstants.lbl_dialog_error_title, result.ErrorKey, StringsConstants.lbl_dialog_error_confirm);
            }
        }
    }
}
