/*
 * Drives the assistance-request page: the user picks a policy, then an insured person on it, then
 * taps one of that policy's assistance events to open the matching request form. Policies are
 * loaded once, from the constructor. Picking a policy in PolicySelectViewModel sets Policy and
 * calls LoadInsured, which fills the insured picker and then awaits LoadEvents for the same policy
 * number. The bindable collections and the two SelectInputPanelViewModel instances are given the
 * same picker lists, so each load assigns both. The loaders are async void, so the constructor
 * returns before any data arrives, and failures show up only as alerts and tracked analytics
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.AssistanceRequest.AccidentAssistance;
using MyTravelApp.MVVM.Pages.AssistanceRequest.RoadAssistance;
using MyTravelApp.MVVM.Pages.AssistanceRequest.WorkmanAssistance;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.AssistanceRequest
{
    public class EventViewModel
    {
        public string Name { get; set; }

        public ICommand Assistance { get; set; }
    }

    /// <summary>
    /// Wraps an Insured so it can ride in PickerItemViewModel.VM; OpenAssistanceForm casts VM back to
    /// this type to read the selected person.
    /// </summary>
    public class InsuredViewModel: MyTravelViewModel
    {
        public Insured Insured { get; set; }

        public InsuredViewModel(Page page, Insured insured):base(page)
        {
            Insured = insured;
        }
    }

    public class AssistanceRequestPageViewModel : MyTravelViewModel
	{
        public string PolicyLabel { get; set; }
        public string InsuredLabel { get; set; }
        public string EventLabel { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Raw policies from the last successful LoadPolicies. OpenAssistanceForm looks up the full
        /// Policy here by number, because the picker items carry only the number as ID and a
        /// display title.
        /// </summary>
        List<Models.Policy> policyModels;

        ObservableCollection<PickerItemViewModel> policies;
        public ObservableCollection<PickerItemViewModel> Policies
        {
            get { return this.policies; }
            set
            {
                if (this.policies != value)
                {
                    this.policies = value;
                    this.NotifyPropertyChanged("Policies");
                }
            }
        }

        PickerItemViewModel policy;
        public PickerItemViewModel Policy
        {
            get { return this.policy; }
            set
            {
                if (this.policy != value)
                {
                    this.policy = value;
                    this.NotifyPropertyChanged("Policy");

                    // A null policy drops the insured list and event buttons that belonged to the
                    // previous one. A non-null value leaves them alone, since the picker callback
                    // reloads them through LoadInsured.
                    if (value == null)
                    {
                        Events = null;
                        Insured = null;
                    }
                }
            }
        }

        ObservableCollection<PickerItemViewModel> insured;
        public ObservableCollection<PickerItemViewModel> Insured
        {
            get { return this.insured; }
            set
            {
                if (this.insured != value)
                {
                    this.insured = value;
                    this.NotifyPropertyChanged("Insured");
                }
            }
        }

        PickerItemViewModel selectInsured;
        public PickerItemViewModel SelectInsured
        {
            get { return this.selectInsured; }
            set
            {
                if (this.selectInsured != value)
                {
                    this.selectInsured = value;
                    this.NotifyPropertyChanged("SelectInsured");
                }
            }
        }

        ObservableCollection<ImageButtonViewModel> events;
        public ObservableCollection<ImageButtonViewModel> Events
        {
            get { return this.events; }
            set
            {
                if (this.events != value)
                {
                    this.events = value;
                    this.NotifyPropertyChanged("Events");
                }
            }
        }

		public PanelViewModel AssistanceRequestPanelViewModel { get; set; }
		public SelectInputPanelViewModel PolicySelectViewModel { get; set; }
		public SelectInputPanelViewModel InsuredSelectViewModel { get; set; }
        
        public AssistanceRequestPageViewModel(Page page):base(page)
		{
            this.FontFamily = Configuration.Get().FontFamily;
            AssistanceRequestPanelViewModel = new PanelViewModel(Resource("lbl_assistance_request_title"), string.Empty);

            // Policies and Policy are still null at this point because LoadPolicies runs
            // afterwards, and LoadPolicies later assigns Items and SelectedItem on this panel
            // directly. The callback stores the choice and starts loading that policy's insured
            // persons and events.
            PolicySelectViewModel = new SelectInputPanelViewModel(
                Resource("lbl_assistance_request_policy"),
                Resource("lbl_assistance_request_policy"),
                true,
                Policies,
                this.Policy,
                true,
                (PickerItemViewModel v) => { Policy = v; LoadInsured(v.ID); }
            );

            // Passes no selection callback. In this class SelectInsured is assigned only in
            // LoadInsured.
            InsuredSelectViewModel = new SelectInputPanelViewModel(
                Resource("lbl_assistance_request_insured"),
                Resource("lbl_assistance_request_insured"),
                true,
                Insured,
                SelectInsured,
                true,
                null
            );

            LoadPolicies();

            // The handler detaches itself, so it runs on the first appearance only.
            this.Page.Appearing += Page_Appearing;
		}

        /// <summary>
        /// The alert fires only when events have loaded and the list is empty. While Events is
        /// still null because nothing has loaded yet, it stays silent.
        /// </summary>
        private async void Page_Appearing(object sender, EventArgs e)
        {
            if (Events != null && Events.Count == 0)
            {
                await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_assistance_request_no_events"), Resource("lbl_dialog_error_confirm"));
            }

            Page.Appearing -= Page_Appearing;
        }

        /// <summary>
        /// Validate comes from the base class, and a form is pushed only when it passes. IDEvento
        /// chooses the page: "4" and "3" both open the road assistance form, "F" opens the workman
        /// form, and any other value, including null, falls through to the accident form. Each form
        /// gets the full Policy found by number, the Insured unwrapped from the selected picker
        /// item, and the event.
        /// </summary>
        private async Task OpenAssistanceForm(string policyNumber, Event assistanceEvent)
        {
            var validation = Validate();

            if (validation.Valid)
            {
                // FirstOrDefault yields null when policyModels has no policy with this number, and
                // that null is passed on to the form.
                Models.Policy policy = policyModels.Where(x => x.Number == policyNumber).FirstOrDefault();
                if (assistanceEvent.IDEvento == "4")
                {
                    var view = new RoadAssistancePageView();
                    var viewModel = new RoadAssistancePageViewModel(view, policy, (this.selectInsured.VM as InsuredViewModel).Insured, assistanceEvent);
                    view.BindingContext = viewModel;
                    await Page.Navigation.PushAsync(view);
                }
                else if (assistanceEvent.IDEvento == "3")
                {
                    var view = new RoadAssistancePageView();
                    var viewModel = new RoadAssistancePageViewModel(view, policy, (this.selectInsured.VM as InsuredViewModel).Insured, assistanceEvent);
                    view.BindingContext = viewModel;
                    await Page.Navigation.PushAsync(view);
                }
                else if (assistanceEvent.IDEvento == "F")
                {
                    var view = new WorkmanAssistanceView();
                    var viewModel = new WorkmanAssistanceViewModel(view, policy, (this.selectInsured.VM as InsuredViewModel).Insured, assistanceEvent);
                    view.BindingContext = viewModel;
                    await Page.Navigation.PushAsync(view);
                }
                else
                {
                    var view = new AccidentAssistanceView();
                    var viewModel = new AccidentAssistanceViewModel(view, policy, (this.selectInsured.VM as InsuredViewModel).Insured, assistanceEvent);
                    view.BindingContext = viewModel;
                    await Page.Navigation.PushAsync(view);
                }
            }
            else
            {
                await DisplayDefaultValidationError(validation);
            }
        }

        /// <summary>
        /// Fills the policy picker from PolicyBusiness. On success it keeps the raw list in
        /// policyModels, builds one picker item per policy and preselects the first. On failure
        /// Policies stays unset, an alert shows the resource text for ErrorKey, and the same text
        /// is tracked as an app exception.
        /// </summary>
        private async void LoadPolicies()
        {
            IsBusy = true;
            var policiesBusiness = await new PolicyBusiness().GetPolicies();

            if(policiesBusiness.Result != null)
            {
                policyModels = policiesBusiness.Result;
                var policies = new ObservableCollection<PickerItemViewModel>();
                foreach (var policy in policyModels)
                {
                    policies.Add(new PickerItemViewModel
                    {
                        ID = policy.Number,
                        Title = policy.Number + " " + policy.desc_ramo_prodotto
                    });
                }

                Policies = policies;
                // With an empty result FirstOrDefault gives null, and no policy is preselected.
                Policy = Policies.FirstOrDefault();

                this.PolicySelectViewModel.Items = Policies;
                this.PolicySelectViewModel.SelectedItem = Policy;
            }
            else
            {
                await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource(policiesBusiness.ErrorKey), Resource("lbl_dialog_error_confirm"));
                new GoogleAnalyticsService().Track_App_Exception(Resource(policiesBusiness.ErrorKey));
            }

            IsNotBusy = true;
        }

        /// <summary>
        /// Replaces the insured picker for the chosen policy, then loads that policy's events. The
        /// events are loaded even when the insured request fails. Each picker item carries its
        /// Insured inside an InsuredViewModel in VM, which OpenAssistanceForm reads back.
        /// </summary>
        private async void LoadInsured(string policyNumber)
        {
            IsBusy = true;
            var insuredsBusiness = await new PolicyBusiness().GetInsuredByPolicy(policyNumber);
            if (insuredsBusiness.Result != null)
            {
                var insuredPicker = new ObservableCollection<PickerItemViewModel>();
                foreach (var insured in insuredsBusiness.Result)
                {
                    insuredPicker.Add(new PickerItemViewModel
                    {
                        Title = string.Format("{0} {1}", insured.Surname, insured.Name),
                        VM = new InsuredViewModel(Page, insured)
                    });
                }

                Insured = insuredPicker;
                // Preselects the first insured person. It is null when the policy has none.
                SelectInsured = Insured.FirstOrDefault();

                InsuredSelectViewModel.Items = Insured;
                InsuredSelectViewModel.SelectedItem = this.SelectInsured;

                InsuredSelectViewModel.Items = insuredPicker;
                InsuredSelectViewModel.SelectedItem = insuredPicker.FirstOrDefault();
            }
            else
            {
                // The previous policy's insured persons are cleared, so none of them can be sent.
                Insured = null;
                SelectInsured = null;
                InsuredSelectViewModel.Items = Insured;
                InsuredSelectViewModel.SelectedItem = SelectInsured;
                await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource(insuredsBusiness.ErrorKey), Resource("lbl_dialog_error_confirm"));
                new GoogleAnalyticsService().Track_App_Exception(Resource(insuredsBusiness.ErrorKey));
            }

            IsNotBusy = true;

            // Awaited so that the empty-list check below sees the freshly loaded events.
            await LoadEvents(policyNumber);

            // Warns after each policy change when the current event list is empty.
            if (Events != null && Events.Count == 0)
            {
                await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource("lbl_assistance_request_no_events"), Resource("lbl_dialog_error_confirm"));
            }

        }

        /// <summary>
        /// Builds one image button per event of the policy. On failure Events is not reassigned, so
        /// the previously loaded buttons stay in place. The error is then shown and tracked in the
        /// same way as in the other loaders.
        /// </summary>
        private async Task LoadEvents(string policyNumber)
        {
            IsBusy = true;
            var eventsBusiness = await new PolicyBusiness().GetEventsByPolicy(policyNumber);
            if(eventsBusiness.Result != null)
            {
                var events = new ObservableCollection<ImageButtonViewModel>();
                foreach (Event _event in eventsBusiness.Result)
                {
                    // Copies the loop variable into a local that each button's lambda captures, so
                    // each command opens its own event.
                    Event ev = _event;

                    // The "(T)" and "(M)" markers are removed from the label only; the Event
                    // passed to OpenAssistanceForm keeps its original name. Policy.ID is read when the
                    // button is tapped, not when it is built, so it uses the policy selected at
                    // tap time.
                    events.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", ev.Name.Replace("(T)", "").Replace("(M)", ""), new CommandViewModel(async () => { await OpenAssistanceForm(Policy.ID, ev);})));
                }

                Events = events;
            }
            else
            {
                await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource(eventsBusiness.ErrorKey), Resource("lbl_dialog_error_confirm"));
                new GoogleAnalyticsService().Track_App_Exception(Resource(eventsBusiness.ErrorKey));
            }

            IsNotBusy = true;
        }
    }
}
