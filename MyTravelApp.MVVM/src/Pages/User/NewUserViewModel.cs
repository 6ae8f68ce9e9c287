/*
 * Drives a user registration form. The constructor builds a gender picker, name, surname and email
 * fields, a birth-date field, two call buttons, and the Save and Undo commands. Save runs
 * RegisterUser, which validates the form, registers for push notifications, assembles a User from
 * the fields and device data, and asks UserBusiness to register it or return an existing account.
 * On success it starts notifications, logs an analytics event and replaces this page with the
 * new-policy page for the returned user. On failure it shows the error resource and logs it. Undo
 * just pops the page.
 */
using System;
using System.Windows.Input;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.Policy;
using MyTravelApp.Models;
using System.Collections.ObjectModel;
using Reply.Forms.Services;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace MyTravelApp.MVVM.Pages.User
{
    public class NewUserViewModel : MyTravelViewModel
    {
        public ICommand Save { get; set; }

        public string SaveLabel { get; set; }
        public string SaveIcon { get; set; }

        public ICommand Undo { get; set; }

        public string UndoLabel { get; set; }
        public string UndoIcon { get; set; }

        public SelectInputPanelViewModel GenderSelectViewModel { get; set; }
        public TextInputPanelViewModel NameTextViewModel { get; set; }
        public TextInputPanelViewModel SurnameTextViewModel { get; set; }
        public TextInputPanelViewModel EmailTextViewModel { get; set; }
        public DateInputPanelViewModel DateOfBirthViewModel { get; set; }

        public PanelViewModel InsuredPanelViewModel { get; set; }

        public ImageButtonWithArrowViewModel InfoViewModel { get; set; }
        public ImageButtonWithArrowViewModel AssistanceViewModel { get; set; }

        /// <summary>
        /// Used by RegisterUser to obtain the push token. A separate new instance is the one
        /// started after a successful registration.
        /// </summary>
        public NotificationService NotificationService { get; set; }

        public NewUserViewModel(Page page) : base(page)
        {           
			NotificationService = new NotificationService ();
            Navigation.ShowNavigation(Page);
			SaveLabel = Resource ("lbl_policy_add_register");
			UndoLabel = Resource ("lbl_policy_add_skip");

            var pickerItems = new ObservableCollection<PickerItemViewModel>();
            pickerItems.Add(new PickerItemViewModel() { ID = "M", Title = Resource("lbl_gender_male") });
            pickerItems.Add(new PickerItemViewModel() { ID = "F", Title = Resource("lbl_gender_female") });

            // Male is preselected, so GenderSelectViewModel.SelectedItem is not null when
            // RegisterUser reads its ID.
            var defaulItem = pickerItems[0];

            GenderSelectViewModel = new SelectInputPanelViewModel(Resource("lbl_user_gender"), Resource("lbl_user_gender"), true, 
				pickerItems, defaulItem, true, null);
			NameTextViewModel = new TextInputPanelViewModel (null, Resource ("lbl_user_name"), true, Resource ("lbl_policy_add_name"), 
				Keyboard.Default, true, null);
			SurnameTextViewModel = new TextInputPanelViewModel (null, Resource ("lbl_user_surname"), true, Resource ("lbl_policy_add_surname"), 
				Keyboard.Default, true, null);
			EmailTextViewModel = new TextInputPanelViewModel (null, Resource ("lbl_user_email"), true, Resource ("lbl_policy_add_email"), 
				Keyboard.Email, true, null);
            // The birth date defaults to today's date minus 30 years.
            DateOfBirthViewModel = new DateInputPanelViewModel(DateTime.Now.AddYears(-30), Resource("lbl_policy_add_dateofbirth"), true, 
				Resource ("lbl_policy_add_dateofbirth_format"), true);

            // Dials the configured info number only after the user confirms the alert; answering
            // no does nothing.
            InfoViewModel = new ImageButtonWithArrowViewModel("blue_button.png", "elmelia_icon_right.png", Resource("btn_info_call"), new CommandViewModel(async () =>
            {
                bool confirm = await Page.DisplayAlert(Resource("lbl_userreg_call_confirm_title"), Resource("lbl_userreg_info_call_confirm"),
                    Resource("lbl_userreg_call_confirm_yes"), Resource("lbl_userreg_call_confirm_no"));

                if (confirm)
                {
                    new DialerService().Dial(Configuration.Get().InfoPhoneNumber);
                }
            }));

            // Same confirm-then-dial flow as the info button, using the assistance number instead.
            AssistanceViewModel = new ImageButtonWithArrowViewModel("red_button.png", "elmelia_icon_right.png", Resource("btn_assistance_call"), new CommandViewModel(async () =>
            {
                bool confirm = await Page.DisplayAlert(Resource("lbl_contacts_calloperation_confirm_title"), Resource("lbl_contacts_calloperation_confirm"),
                Resource("lbl_userreg_call_confirm_yes"), Resource("lbl_userreg_call_confirm_no"));

                if (confirm)
                {
                    new DialerService().Dial(Configuration.Get().AssistancePhoneNumber);
                }
            }));

            InsuredPanelViewModel = new PanelViewModel(Resource("lbl_user_add_user_section"), string.Empty);

            UndoIcon = "cancel.png";
            SaveIcon = "check.png";

            Save = new CommandViewModel(async () =>
            {
                await RegisterUser();
            });

            Undo = new CommandViewModel(async () =>
            {
				await Page.Navigation.PopAsync(); 
            });
        }

        private async Task RegisterUser()
        {
            // Invalid input only shows the default validation error; it sets no busy state and
            // makes no network calls.
            var validation = Validate();

            if (validation.Valid)
            {
                IsBusy = true;

                // Registration must come first, because the user record takes its Token and
                // expiration date from res.
                var res = await NotificationService.Register(Configuration.Get().SenderID);

                var osService = new OSService();
                // The user gets its gender from the picker item ID ("M" or "F") and a platform
                // name from Device.OnPlatform. An unset expiration (default(DateTime)) is stored
                // as DateTime.MaxValue.
                var user = new Models.User()
                {
                    Surname = SurnameTextViewModel.Text,
                    Name = NameTextViewModel.Text,
                    AcceptsMarketingAgreement = true,
                    Email = EmailTextViewModel.Text,
                    BirthDay = DateOfBirthViewModel.Date,
                    Gender = GenderSelectViewModel.SelectedItem.ID,
                    Device = Device.OnPlatform("IOS", "ANDROID", "WP"),
                    Token = res.Token,
                    Imei = osService.GetImei(),
                    PhoneNumber = osService.GetPhoneNumber(),
                    NotificationExpirationDate = res.ExpirationDate == default(DateTime) ? DateTime.MaxValue : res.ExpirationDate
                };

                // A null Result means failure, and ErrorKey is then used as a resource key for the
                // alert text.
                var currentUser = await new UserBusiness().RegisterOrGetExisting(user);

                // Gestire il risultato dell'operazione
                if (currentUser.Result != null)
                {
                    // Running notification service
                    new NotificationService().Start();

                    // Correct
                    new GoogleAnalyticsService().Track_App_Event (GoogleAnalyticEventCategory.RegistrazioneUtente, "Registrazione", "Registrazione utente");

                    // The policy page is pushed before this page is removed, so a page stays on
                    // screen; afterwards, going back from the policy page skips this form.
                    var view = new NewPolicyView();
                    view.BindingContext = new NewPolicyViewModel(view, currentUser.Result);
                    await this.Page.Navigation.PushAsync(view);

                    // REmove view
                    Page.Navigation.RemovePage(Page);
                }
                else
                {
                    // Error message
                    await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource(currentUser.ErrorKey), Resource("lbl_dialog_error_confirm"));

					//// GA logging
					new GoogleAnalyticsService().Track_App_Exception (Resource(currentUser.ErrorKey), false);
                }

                // Runs after both the success and the error branch, so the busy state is cleared
                // either way.
                IsNotBusy = true;
            }
            else
            {
                await DisplayDefaultValidationError(validation);
            }
        }
    }
}
