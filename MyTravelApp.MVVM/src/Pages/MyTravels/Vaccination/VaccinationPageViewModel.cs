/*
 * Lets the user pick a country and lists the vaccinations recorded for it. LoadData fetches the
 * nations, and RefreshNations fills the country picker and selects its first entry. Each non-null
 * selection in the picker calls LoadVaccinations with the nation ID. LoadVaccinations fetches
 * every vaccination, keeps those for that nation and publishes one panel per vaccination in
 * Vaccinations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Vaccination
{
    public class VaccinationPageViewModel : MyTravelViewModel
    {
        List<Nation> nations;
        List<Models.Vaccination> vaccinationsCollection;
        ObservableCollection<PanelViewModel> vaccinations;
        List<VaccinationsViewModel> items;
        string description;

        public string TitleFontName { get; set; }

        public string DescriptionFontName { get; set; }

        public SelectInputPanelViewModel CountrySelectViewModel { get; set; }

        public ObservableCollection<PanelViewModel> Vaccinations 
        {
            get
            {
                return vaccinations;
            }
            set
            {
                if ( value != vaccinations )
                {
                    vaccinations = value;
                    NotifyPropertyChanged("Vaccinations");
                }
            }
        }

        public List<VaccinationsViewModel> Items
        {
            get
            {
                return items;
            }
            set
            {
                if ( value != items )
                {
                    items = value;
                    NotifyPropertyChanged("Items");
                }
            }
        }

        public string Description
        {
            get 
            {
                return description;
            }
            set 
            {
                if (description != value)
                {
                    description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public PanelViewModel VaccinationsPanelViewModel { get; set; }

        public VaccinationPageViewModel( Page page, Models.Travel travel ) : base( page )
        {
            // Font families come from the app configuration, so the bound views can set titles in
            // the bold family and descriptions in the regular one.
            this.TitleFontName = Models.Configuration.Get().BoldFontFamily;
            this.DescriptionFontName = Models.Configuration.Get().FontFamily;

            this.VaccinationsPanelViewModel = new PanelViewModel (Resource("lbl_travels_vaccinations_title"), string.Empty);

            // The picker starts with an empty list and no selection; RefreshNations supplies the
            // items once the nations arrive.
            this.CountrySelectViewModel = new SelectInputPanelViewModel(Resource("lbl_travels_embassy_country"), Resource("lbl_travels_embassy_country"), true, new ObservableCollection<PickerItemViewModel>(), null, false, async x =>
                {
                    // A null selection is ignored, so clearing the picker leaves the current list
                    // on screen. Otherwise the busy flag is raised around the load.
                    if ( x != null )
                    {
                        IsBusy = true;

                        await this.LoadVaccinations(x.ID);

                        IsNotBusy = true;
                    }
                });

            this.LoadData();
        }

        private async void LoadData()
        {
            IsBusy = true;

            BusinessResult<List<Nation>> result = await new MyTravelsBusiness().GetNations();
            nations = result.Result;

            // An error is shown, but the method carries on; RefreshNations does nothing when the
            // nation list is null.
            if ( result != null && result.Error != null )
                this.DisplayError<Strings> ("lbl_dialog_error_title", result.ErrorKey, "lbl_dialog_error_confirm");

            this.RefreshNations(this.nations);

            IsNotBusy = true;
        }

        private void RefreshNations(List<Nation> result)
        {
            if (result != null)
            {
                ObservableCollection<PickerItemViewModel> viewModels = new ObservableCollection<PickerItemViewModel>();
                foreach (Nation nation in result)
                {
                    // The numeric nation ID becomes the picker item ID as text, and
                    // LoadVaccinations parses it back to compare with NationID. For example,
                    // nation 12 becomes "12" and parses back to 12.
                    viewModels.Add(new PickerItemViewModel() { ID = nation.ID.ToString(), Title = nation.Description });
                }

                this.CountrySelectViewModel.Items = viewModels;
                // The first nation is preselected; with an empty list FirstOrDefault gives null
                // and no nation is chosen.
                this.CountrySelectViewModel.SelectedItem = viewModels.FirstOrDefault();
            }
        }

        private async Task LoadVaccinations(string nationId)
        {
            // All vaccinations are fetched on each selection and filtered here, not by the
            // business call.
            BusinessResult<List<Models.Vaccination>> result = await new MyTravelsBusiness().GetVaccinations();

            if ( result.Result != null )
            {
                this.vaccinationsCollection = result.Result.Where (x => x.NationID == int.Parse(nationId)).ToList ();
                ObservableCollection<PanelViewModel> items = new ObservableCollection<PanelViewModel>();
                foreach (var item in this.vaccinationsCollection) 
                {
                    items.Add (new PanelViewModel (item.Description, string.Empty));    
                }

                // Assigning a new collection raises a change notification, so the view rebinds to
                // the filtered list; a nation with no vaccinations gets an empty list.
                this.Vaccinations = items;


            }
            else
            {
                await this.DisplayError<Strings>("lbl_dialog_error_title", result.ErrorKey, "lbl_dialog_error_confirm");
            }

        }
    }
}
