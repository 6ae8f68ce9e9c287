/*
 * Shows the privacy terms with accept and reject buttons whose texts come from resources.
 * Accepting records consent through the business layer and, on success, replaces this screen with
 * a freshly bound main page. Rejecting asks for confirmation and then exits the app through the OS
 * service.
 */
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.Main;
using Reply.Forms.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.User
{
    public class PrivacyConditionViewModel : MyTravelViewModel
    {
        private string privacyTitle;
        public ICommand Accept { get; set; }
        public ICommand Reject { get; set; }

        public string PrivacyTitle { get { return this.privacyTitle; } set { if (this.privacyTitle != value) { this.privacyTitle = value; this.NotifyPropertyChanged("PrivacyTitle"); } } }

        private string privacyText;
        public string PrivacyText { get { return this.privacyText; } set { if (this.privacyText != value) { this.privacyText = value; this.NotifyPropertyChanged("PrivacyText"); } } }

        private string acceptText;
        public string AcceptText { get { return this.acceptText; } set { if (this.acceptText != value) { this.acceptText = value; this.NotifyPropertyChanged("AcceptText"); } } }

        private string rejectText;
        public string RejectText { get { return this.rejectText; } set { if (this.rejectText != value) { this.rejectText = value; this.NotifyPropertyChanged("RejectText"); } } }

        public PrivacyConditionViewModel(Page page)
            : base(page)
        {
            this.Navigation.HideNavigation(this.Page);



            this.PrivacyTitle = this.Resource("lbl_privacy_title");
            this.PrivacyText = this.Resource("lbl_privacy_text");
            this.AcceptText = this.Resource("lbl_privacy_accept");
            this.RejectText = this.Resource("lbl_privacy_reject");

            this.Accept = new CommandViewModel(async () => { await this.AcceptPrivacy(); });
            this.Reject = new CommandViewModel(async () => { await this.RejectProvacy(); });
        }

        /// <summary>
        /// Keeps the page busy during the request; IsNotBusy is set at the end on both paths.
        /// </summary>
        private async Task AcceptPrivacy()
        {
            this.IsBusy = true;
            var privacy = await new UserBusiness().AddPrivacy();
            if (privacy.Result != null)
            {
                // The main page comes from the container but gets a new view model bound here.
                var mainPage = Resolver.Resolve<MainPageView>();
                mainPage.BindingContext = new MainPageViewModel(mainPage);

                // On iOS the main page is pushed, and the page that was first in the stack before
                // the push is then removed. On other platforms the main page is inserted below
                // this page and this page is popped, leaving the main page where this one was.
                if (new Reply.Forms.Services.OSService().GetOS().Type == Reply.Forms.Models.OS.Types.iOS)
                {
                    var nav = this.Page.Navigation;
                    var p = nav.NavigationStack.FirstOrDefault();

                    await nav.PushAsync(mainPage);
                    nav.RemovePage(p);
                }
                else
                {
                    this.Page.Navigation.InsertPageBefore(mainPage, this.Page);
                    await this.Page.Navigation.PopAsync();
                }
            }
            else
            {
                this.IsNotBusy = true;
                //manage the error
                await Page.DisplayAlert("Error", this.Resource(privacy.ErrorKey), "OK");
            }
            this.IsNotBusy = true;
        }

        /// <summary>
        /// Does nothing if the user declines the confirmation.
        /// </summary>
        private async Task RejectProvacy()
        {
            var confirm = await this.Page.DisplayAlert(
                this.Resource("lbl_privacy_reject_confirm_title"),
                this.Resource("lbl_privacy_reject_confirm"),
                this.Resource("lbl_contacts_call_confirm_yes"),
                this.Resource("lbl_contacts_call_confirm_no")
                );
            if (confirm)
            {
                var os = new Reply.Forms.Services.OSService();
                os.Exit();
            }
        }
    }
}
