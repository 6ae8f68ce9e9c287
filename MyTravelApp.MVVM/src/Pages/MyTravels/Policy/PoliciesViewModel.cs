/*
 * Lists the user's policies as image buttons and opens a detail page for the one tapped. LoadData
 * fetches the policies once, keeps them in model and builds one button per policy, whose command
 * calls Show with that policy's ID. Show looks the policy up in model, pushes the detail page and
 * listens for its ModelDeleted event. That handler removes the policy from model and its button
 * from Policies, so the list updates without a reload.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MyTravelApp.Business;
using MyTravelApp.Models;
using MyTravelApp.MVVM.Pages.Policy;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Events;
using Reply.Forms.ViewModels;
using System.Threading.Tasks;
using System.Linq;
using Xamarin.Forms;
using System;

namespace MyTravelApp.MVVM.Pages.MyTravels.Policy
{
    /// <summary>
    /// View Model used on the list of policies
    /// </summary>
    public class PoliciesViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Policies as loaded. Show and the delete handler look policies up here by ID, so this
        /// list must hold the same entries as the Policies buttons.
        /// </summary>
        List<Models.Policy> model;
        ObservableCollection<ImageButtonViewModel> policies;
        bool showHint;

        public ObservableCollection<ImageButtonViewModel> Policies
        {
            get
            {
                return policies;       
            }
            set
            {
                if ( policies != value )
                {
                    policies = value;
                    NotifyPropertyChanged("Policies");
                }
            }
        }

        public bool ShowHint
        {
            get
            {
                return showHint;
            }
            set
            {
                if ( showHint != value )
                {
                    showHint = value;
                    NotifyPropertyChanged("ShowHint");
                }
            }
        }

        public PanelViewModel PoliciesPanelViewModel { get; set; }

        public PanelViewModel HintPanelViewModel { get; set; }

        public PoliciesViewModel( Page page ) : base( page )
        {
            this.PoliciesPanelViewModel = new PanelViewModel(Resource("lbl_travels_my_policies_title"), string.Empty);
            this.HintPanelViewModel = new PanelViewModel (string.Empty, Resource ("lbl_private_policies_hint_message"));

            this.LoadData();
        }

        private async void LoadData()
        {
            BusinessResult<List<Models.Policy>> businessResult = await new PolicyBusiness().GetPolicies();

            if (businessResult.Error == null)
            {
                this.model = businessResult.Result;
                ObservableCollection<ImageButtonViewModel> policies = new ObservableCollection<ImageButtonViewModel>();

                foreach (var result in businessResult.Result)
                {
                    // The policy ID goes both into the button and into the command argument. This
                    // is what later lets Show and the delete handler tie a button to its policy.
                    policies.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", result.ID, result.desc_ramo_prodotto, new CommandViewModel(Show, result.ID)));
                }

                this.Policies = policies;

                // The hint replaces the list when there are no policies; the error branch shows it
                // too.
                ShowHint = Policies.Count <= 0;
            }
            else
            {
                ShowHint = true;

                // The error dialog is queued on the main thread and not awaited, so LoadData
                // finishes before the user dismisses it.
                Device.BeginInvokeOnMainThread (() => {
                    DisplayError<Strings>("lbl_notexistpolicies_title", "lbl_notexistpolicies_message", "lbl_dialog_error_confirm");
                });
            }
        }

        private async Task Show(string id)
        {
            PolicyBusiness policiesBusiness = new PolicyBusiness();

            // SingleOrDefault throws if two policies share the ID and yields null if none matches;
            // a null is passed on to the detail view model.
            Models.Policy policy = this.model.SingleOrDefault(x => x.ID == id);

            ShowPolicyView view = new ShowPolicyView();
            ShowPolicyViewModel viewModel = new ShowPolicyViewModel(view, policy);
            
            viewModel.ModelDeleted += (BaseViewModel sender, Reply.Forms.Models.BaseModel args) =>
            {
                ImageButtonViewModel target = null;
                Models.Policy policyTarget = null;

                foreach (var tempPolicy in model) 
                {
                    if (tempPolicy.ID == ((Models.Policy)args).ID) 
                    {
                        policyTarget = tempPolicy;

                        // The button is found by its Guid matching the deleted policy's ID.
                        target = Policies.SingleOrDefault(x => x.Guid.Equals(tempPolicy.ID));
                    }
                }

                // Both collections change only when a matching button exists, so a deletion that
                // matches nothing leaves the list as it was.
                if ( target != null )
                {
                    model.Remove(policyTarget);
                    Policies.Remove(target);
                }
            };

            view.BindingContext = viewModel;

            await Page.Navigation.PushAsync(view);
        }
    }
}
