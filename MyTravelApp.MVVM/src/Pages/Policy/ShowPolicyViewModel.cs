/*
 * Displays one stored policy through panels for product, number, validity and expiry, plus an
 * insured list and a warranty list of which only one is visible at a time. The constructor fills
 * the panels from the Policy passed in and starts LoadData without awaiting it. It then builds the
 * Insured and Warranties collections from the model's arrays as they stand when it reaches those
 * lines. LoadData fetches insured persons and warranties by policy number and writes them back to
 * the model's arrays, without rebuilding those collections. Destroy asks for confirmation, removes
 * a clone of the policy, reports the outcome through setResult and pops the page.
 */
using MyTravelApp.Business;
using MyTravelApp.Business.Exceptions;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using System.Linq;

namespace MyTravelApp.MVVM.Pages.Policy
{
    public class ShowPolicyViewModel : MyTravelViewModel
    {
        private Models.Policy model;
        /// <summary>
        /// The insured list starts visible and the warranty list hidden; the two flags are kept
        /// opposite by their property setters.
        /// </summary>
        private bool showsInsured = true;
        private bool showsWarranties;

        public ICommand Destroy { get; set; }

        public string DestroyLabel { get; set; }

        public string DestroyIcon { get; set; }

        public string PolicyLabel { get; set; }

        public string Description { get; set; }

        public string InsuredLabel { get; set; }

        public string WarrantiesLabel { get; set; }

        public bool ShowsWarranties
        {
            get { return showsWarranties; }

            set
            {
                // The inequality check ends the mutual recursion between the two setters. Setting
                // ShowsWarranties to true stores true and sets ShowsInsured to false; that
                // setter's call back to ShowsWarranties with true finds no change and returns.
                // ShowsInsured is then notified, followed by ShowsWarranties.
                if (showsWarranties != value)
                {
                    showsWarranties = value;
                    ShowsInsured = !showsWarranties;
                    NotifyPropertyChanged("ShowsWarranties");
                }
            }
        }

        public bool ShowsInsured
        {
            get { return showsInsured; }

            set
            {
                if (showsInsured != value)
                {
                    showsInsured = value;
                    ShowsWarranties = !showsInsured;
                    NotifyPropertyChanged("ShowsInsured");
                }
            }
        }

        public ImageButtonViewModel SwitchButtonViewModel { get; set; }

        public ImageButtonViewModel HomeButtonViewModel { get; set; }

        public ObservableCollection<PanelViewModel> Insured { get; set; }

        public ObservableCollection<PanelViewModel> Warranties { get; set; }

        public ImageSource AgencyImage { get; set; }

        public PanelViewModel PolicyPanelViewModel { get; set; }

        public PanelViewModel NumberPanelViewModel { get; set; }

        public PanelViewModel ValidityPanelViewModel { get; set; }

        public PanelViewModel ExpirationPanelViewModel { get; set; }

        public PanelViewModel InsuredPanelViewModel { get; set; }

        public PanelViewModel WarrantyPanelViewModel { get; set; }

        public ShowPolicyViewModel(Page page, Models.Policy policy)
            : base(page)
        {
            model = policy;
            DestroyLabel = Resource("lbl_model_destroy");
            DestroyIcon = "delete.png";
            // desc_ramo_prodotto, Number and the two dates are read as they are on the model at
            // construction time.
            PolicyPanelViewModel = new PanelViewModel(Resource("lbl_show_policy_title"), model.desc_ramo_prodotto);
            NumberPanelViewModel = new PanelViewModel(Resource("lbl_show_policy_number"), model.Number);
            // Both dates are converted and formatted with the localized format string stored under
            // lbl_policy_add_dateofbirth_format.
            ValidityPanelViewModel = new PanelViewModel(Resource("lbl_show_policy_validity"), Convert.ToDateTime(model.ValidFrom).ToString(Resource("lbl_policy_add_dateofbirth_format")));
            ExpirationPanelViewModel = new PanelViewModel(Resource("lbl_show_policy_expire"), Convert.ToDateTime(model.ExpiresOn).ToString(Resource("lbl_policy_add_dateofbirth_format")));
            InsuredPanelViewModel = new PanelViewModel(Resource("lbl_show_policy_insured"), string.Empty);
            WarrantyPanelViewModel = new PanelViewModel(Resource("lbl_show_policy_warranties"), string.Empty);
            Destroy = new CommandViewModel(async () =>
            {
                // The confirmation text inserts the policy number into the localized erase message
                // through string.Format.
                bool confirm = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), string.Format(Resource("lbl_show_policy_erase_confirm"), model.Number), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));
                if (confirm)
                {
                    // The removal receives a copy made by Policy.Clone rather than the model shown
                    // on this page.
                    var removed = await new PolicyBusiness().RemovePolicyAsync(Models.Policy.Clone(model));
                    setResult(removed);
                    // The page is popped after setResult whatever value the removal returned.
                    await Page.Navigation.PopAsync();
                }
            });

            // LoadData is async void, so the constructor continues past this call while the
            // requests are still running.
            LoadData();
            Navigation.ShowNavigation(Page);
            PolicyLabel = Resource("lbl_show_policy_policy");
            InsuredLabel = Resource("lbl_show_policy_insured");
            WarrantiesLabel = Resource("lbl_show_policy_warranties");
            // The button title names the list it will switch to, so it starts with the warranties
            // label while insured persons are shown.
            SwitchButtonViewModel = new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", Resource("lbl_show_policy_warranties"), new CommandViewModel(async () =>
            {
                // Each tap flips the view. With insured shown, the title becomes the insured label
                // and ShowsWarranties becomes true; with warranties shown, the reverse happens.
                if (ShowsWarranties)
                {
                    SwitchButtonViewModel.Title = Resource("lbl_show_policy_warranties");
                    ShowsInsured = true;
                }
                else
                {
                    SwitchButtonViewModel.Title = Resource("lbl_show_policy_insured");
                    ShowsWarranties = true;
                }
            }));

            // Builds text shaped like "<product> n.<number> <valid from> - <expires on>", using
            // the same date format as the panels.
            Description = model.desc_ramo_prodotto + " n." + model.Number + " " + Convert.ToDateTime(model.ValidFrom).ToString(Resource("lbl_policy_add_dateofbirth_format")) + " - " + Convert.ToDateTime(model.ExpiresOn).ToString(Resource("lbl_policy_add_dateofbirth_format"));

            if (!string.IsNullOrEmpty(policy.Logo))
                AgencyImage = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(policy.Logo)));

            // When the model has no insured array at this point, Insured stays null; the
            // warranties block below behaves the same way.
            if (model.Insured != null)
            {
                var ins = new ObservableCollection<PanelViewModel>();
                foreach (var item in model.Insured)
                    ins.Add(new PanelViewModel(Resource("lbl_show_policy_insured_title"), item.Surname + " " + item.Name));
                Insured = ins;
            }

            if (model.Warranties != null)
            {
                var war = new ObservableCollection<PanelViewModel>();
                foreach (var item in model.Warranties)
                    war.Add(new PanelViewModel(Resource("lbl_show_policy_warranty_title"), item.Description));
                Warranties = war;
            }
        }

        private async void LoadData()
        {
            // Each request is wrapped by setting IsBusy and then IsNotBusy on both its success and
            // failure paths.
            IsBusy = true;
            var policyBusiness = new PolicyBusiness();
            var result = await policyBusiness.GetInsuredByPolicy(model.Number);
            if (result.Result != null)
            {
                IsNotBusy = true;
                // Only the model's array is replaced; the Insured collection built in the
                // constructor is left as it is.
                model.Insured = result.Result.ToArray();
            }
            else
            {
                IsNotBusy = true;
                // NoInsuredException is treated as an empty result and shows no dialog; any other
                // error shows the localized error dialog.
                if (!(result.Error is NoInsuredException))
                    await this.DisplayError<Strings>("lbl_dialog_error_title", result.ErrorKey, "lbl_dialog_error_confirm");
            }

            // Warranties are requested after the insured request finishes, including when that
            // request failed.
            IsBusy = true;
            var warranties = await policyBusiness.GetWarrantiesByPolicy(model.Number);
            if (warranties.Result != null)
            {
                IsNotBusy = true;
                model.Warranties = warranties.Result.ToArray();
            }
            else
            {
                IsNotBusy = true;
                // As with insured persons, NoWarrantyException is silent and any other error is
                // shown.
                if (!(warranties.Error is NoWarrantyException))
                    await this.DisplayError<Strings>("lbl_dialog_error_title", warranties.ErrorKey, "lbl_dialog_error_confirm");
            }
        }
    }
}
