/*
 * Backs the form for registering a policy, with inputs for name, surname and a numeric policy
 * number. Save runs RegisterNewPolicy, which validates the input and then registers or fetches the
 * user passed to the constructor. Only after that succeeds does it register a policy with one
 * insured person built from the name fields. On success this page is replaced by a ShowPolicyView
 * for the returned policy. Undo just pops the page, and errors from either business call are shown
 * in a dialog and reported to analytics.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.Policy
{
    public class NewPolicyViewModel : MyTravelViewModel
    {
        private Models.User user;

        public ICommand Save { get; set; }

        public string SaveLabel { get; set; }

        public string SaveIcon { get; set; }

        public ICommand Undo { get; set; }

        public string UndoLabel { get; set; }

        public string UndoIcon { get; set; }

        public TextInputPanelViewModel NameTextViewModel { get; set; }

        public TextInputPanelViewModel SurnameTextViewModel { get; set; }

        public TextInputPanelViewModel PolicyTextViewModel { get; set; }

        public PanelViewModel PolicyPanelViewModel { get; set; }

        public NewPolicyViewModel(Page page, Models.User user)
            : base(page)
        {
            // Kept only for the registration call in RegisterNewPolicy.
            this.user = user;
            Navigation.ShowNavigation(Page);

            SaveLabel = Resource("lbl_policy_add_register");
            UndoLabel = Resource("lbl_policy_add_skip");

            this.FontFamily = Configuration.Get().FontFamily;

            NameTextViewModel = new TextInputPanelViewModel(string.Empty, Resource("lbl_user_name"), true, null, Keyboard.Default, true);
            SurnameTextViewModel = new TextInputPanelViewModel(string.Empty, Resource("lbl_user_surname"), true, null, Keyboard.Default, true);
            // Unlike the name fields, the policy field starts from null rather than an empty
            // string, uses the numeric keyboard and carries an extra localized text.
            PolicyTextViewModel = new TextInputPanelViewModel(null, Resource("lbl_user_policy"), true, Resource("lbl_policy_add_policy_number"), Keyboard.Numeric, true);
            PolicyPanelViewModel = new PanelViewModel(Resource("lbl_policy_add_policy_section"), string.Empty);

            UndoIcon = "cancel.png";
            SaveIcon = "check.png";

            Save = new CommandViewModel(async () =>
            {
                await RegisterNewPolicy();
            });

            Undo = new CommandViewModel(async () =>
            {
                await Page.Navigation.PopAsync();
            });
        }

        private async Task RegisterNewPolicy()
        {
            // When validation fails, no business call is made and only the default validation
            // message is shown, so the entered values stay in the form.
            var validation = Validate();
            if (validation.Valid)
            {
                IsBusy = true;
                var policy = new Models.Policy()
                {
                    Number = PolicyTextViewModel.Text,
                    Insured = new Insured[]
                {
                    new Insured()
                    {
                        Surname = SurnameTextViewModel.Text,
                        Name = NameTextViewModel.Text
                    }
                }
                };

                // The user must be registered or found before the policy is registered; beyond the
                // null check on Result, the returned user is not used here.
                var currentUser = await new UserBusiness().RegisterOrGetExisting(user);
                if (currentUser.Result != null)
                {
                    var resultRegisterPolicy = await new PolicyBusiness().RegisterPolicy(policy);
                    if (resultRegisterPolicy.Result != null)
                    {
                        var analytics = new GoogleAnalyticsService();
                        analytics.Track_App_Event(GoogleAnalyticEventCategory.RegistrazionePolizza, "Registrazione", "Registrazione polizza");
                        // Hands the registered policy to the base view model's setResult before
                        // navigating away.
                        setResult(resultRegisterPolicy.Result);

                        var page = new ShowPolicyView();
                        page.BindingContext = new ShowPolicyViewModel(page, resultRegisterPolicy.Result);
                        // The detail page is pushed first and this form is removed afterwards, so
                        // going back from the detail page skips the form.
                        await Page.Navigation.PushAsync(page);
                        Page.Navigation.RemovePage(Page);
                    }
                    else
                    {
                        // A failed policy registration leaves the user on the form with its input
                        // intact, after a localized error dialog.
                        await this.DisplayError<Strings>("lbl_dialog_error_title", resultRegisterPolicy.ErrorKey, "lbl_dialog_error_confirm");
                        new GoogleAnalyticsService().Track_App_Exception(Resource(resultRegisterPolicy.ErrorKey), false);
                    }
                }
                else
                {
                    IsNotBusy = true;
                    // This branch uses a plain alert with fixed "Error" and "OK" texts, whereas
                    // the policy failure branch uses the localized error dialog.
                    await Page.DisplayAlert("Error", Resource(currentUser.ErrorKey), "OK");
                    new GoogleAnalyticsService().Track_App_Exception(Resource(currentUser.ErrorKey), false);
                }

                // Reached after the success branch and both failure branches, so the busy
                // indicator is cleared even though the success branch has already removed the
                // page.
                IsNotBusy = true;
            }
            else
                await DisplayDefaultValidationError(validation);
        }
    }
}
