/*
 * Builds the contacts page. The header depends on whether the configuration is B2B or B2C, the
 * footer's info button opens a disclaimer page, and the menu entries come from
 * ContactsMenuItemModel.Default. A menu entry with a phone number asks for confirmation and then
 * dials the assistance number. Any other entry asks for confirmation and then opens the
 * indemnity-request URL. Confirmed actions are also reported to Google Analytics. When the
 * configuration is neither B2B nor B2C, the header stays null and the menu is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.MVVM.Pages.Contacts.Item;
using MyTravelApp.MVVM.Pages.Contacts.Menu;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Xamarin.Forms;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using Xamarin.Forms.Maps;
using MyTravelApp.MVVM.Pages.Disclaimer;

namespace MyTravelApp.MVVM.Pages.Contacts
{
    public class ContactsPageViewModel: MyTravelViewModel
	{
        public MegaHeaderViewModel HeaderViewModel { get; set; }

        public FooterViewModel FooterViewModel { get; set; }

        public MenuViewModel MenuViewModel { get; set; }

		public ContactsPageViewModel (Page page)
            :base(page)
		{
            this.Navigation.HideNavigation(page);

            if (Configuration.Get().IsB2B)
            {
                // The B2B header carries the localized contacts title and the bold font, and its
                // single command pops this page.
                HeaderViewModel = new MegaHeaderViewModel("contatti.png", "icona_piccola_contatti.png", "Pulsante_home.png", "logo.png", Resource("lbl_home_contacts"), Color.FromHex("FFE76F38"), Configuration.Get().BoldFontFamily, new CommandViewModel(async () =>
                    {
                        await this.Page.Navigation.PopAsync();
                    }));
            }
            else if (Configuration.Get().IsB2C)
            {
                // The B2C header has no title and two commands. The first pops this page. The
                // second asks for confirmation before opening the policy purchase URL.
                HeaderViewModel = new MegaHeaderViewModel("contatti.png", "Pulsante_carrello.png", "Pulsante_home.png", "logo.png", null, new CommandViewModel(async () =>
                    {
                        await this.Page.Navigation.PopAsync();
                    }),
                    new CommandViewModel( async () =>
                    {
                        var result = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_contacts_replay_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));
                        if(result)
                        {
                            Device.OpenUri(new Uri(Configuration.Get().BuyPolicyUrl));
                            var ga = new GoogleAnalyticsService();
                            // Tracked only after the user confirms, so a declined prompt leaves no
                            // analytics event.
                            ga.Track_App_Event(GoogleAnalyticEventCategory.AcquistoPolizza,"Acquisto","Acquisto polizza da HP");
                        }
                    }
                ));
            }

            // The footer's disclaimer command pushes a DisclaimerView bound to the
            // contacts-specific disclaimer text.
            FooterViewModel = new FooterViewModel()
            {
                Icon = "Pulsante_info.png",
                Logo = "logo_lineare.png",
                Disclaimer = new CommandViewModel( async () =>
                    {
                        var view = new DisclaimerView();
                        var viewmodel = new DisclaimerViewModel(view, Resource("lbl_disclaimer_text_contacts"));
                        view.BindingContext = viewmodel;
                        await Page.Navigation.PushAsync(view);
                    }
                )
            };

            ObservableCollection<MenuItemViewModel> items = new ObservableCollection<MenuItemViewModel>();

			// Routing depends only on whether PhoneNumber is empty. If AssistancePhoneNumber is
			// empty in the configuration, the operations-centre entry also goes to the refund
			// handler. Neither handler reads the item's own PhoneNumber or Url; both read the
			// configuration values directly.
			foreach (ContactsMenuItemModel item in ContactsMenuItemModel.Default())
			{
                if (!string.IsNullOrEmpty(item.PhoneNumber))
                {
                    items.Add(new MenuItemViewModel(Page, item, async () => await CallOperationsCenter()));
                }
                else
                {
                    items.Add(new MenuItemViewModel(Page, item, async () => await CallRepayRequest()));
                }
                    
			}

            MenuViewModel = new MenuViewModel(this.Page);
            MenuViewModel.Items = items;
		}

        /// <summary>
        /// Dials AssistancePhoneNumber through DialerService only after the user confirms, then
        /// logs an assistance event.
        /// </summary>
        private async Task CallOperationsCenter()
        {
            var result = await Page.DisplayAlert(Resource("lbl_contacts_calloperation_confirm_title"), Resource("lbl_contacts_calloperation_confirm"), Resource("lbl_contacts_call_confirm_yes"), Resource("lbl_contacts_call_confirm_no"));
            if(result)
            {
                
				var dialService = new DialerService();
                dialService.Dial(Configuration.Get().AssistancePhoneNumber);
                 var ga = new GoogleAnalyticsService();
                ga.Track_App_Event(GoogleAnalyticEventCategory.Assistenza,"Richiesta Assistenza","Richiesta assistenza centrale operativa");
            }
        }

        /// <summary>
        /// Opens RequestIndemnityUrl through Device.OpenUri after confirmation. The yes and no
        /// labels reuse the keys of the B2C purchase prompt.
        /// </summary>
        private async Task CallRepayRequest()
        {
            var result = await Page.DisplayAlert(Resource("lbl_contacts_callreplay_confirm_title"), Resource("lbl_contacts_callreplay_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));
            if(result)
            {
                Device.OpenUri(new Uri(Configuration.Get().RequestIndemnityUrl));
                var ga = new GoogleAnalyticsService();
                ga.Track_App_Event(GoogleAnalyticEventCategory.Rimborso,"Richiesta rimborso","Richiesta indennizzo");
            }

        }

		public ICommand GotoHomeCommand { get; set; }
    }
}

namespace MyTravelApp.MVVM.Pages.Contacts.Item
{
    /// <summary>
    /// A tile whose selection runs the given async action through a CommandViewModel. The name,
    /// icon and images are passed on to TileViewModel together with the configured font family.
    /// </summary>
    public class ContactsItem: TileViewModel
    {
        public ContactsItem(string name, string icon, string backgroundImage, string bulletIcon , Func<Task> selectedAction):base("",backgroundImage, bulletIcon, Configuration.Get().FontFamily, icon, name ,new CommandViewModel(selectedAction))
        {
        }
    }
}

namespace MyTravelApp.MVVM.Pages.Contacts.Menu
{
    public class ContactsMenuItemModel: MenuItemModel
    {
        public string Url { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Hides the base Default with a contacts-specific list, and each Title is a resource key
        /// rather than display text. B2B and B2C get the same two entries, an operations-centre
        /// entry carrying the phone number and a refund entry carrying the indemnity URL. The two
        /// lists differ only in their title keys.
        /// </summary>
        public static new List<ContactsMenuItemModel> Default()
        {
            if (Configuration.Get().IsB2B)
            {
                return new List<ContactsMenuItemModel>
                {
                    new ContactsMenuItemModel
                    {
                        Title = "lbl_contacts_operating_central",
                        Bullet = "elmelia_icon_right.png",
                        Background = "CO.png",
                        Icon = "CO_ico.png",
                        PhoneNumber = Configuration.Get().AssistancePhoneNumber,
                        IsEnabled = true
                    },
                    new ContactsMenuItemModel
                    {
                        Title = "lbl_contacts_request_refund",
                        Bullet = "elmelia_icon_right.png",
                        Background = "Richiesta_indennizzo.png",
                        Icon = "Richiesta_indennizzo_ico.png",
                        Url = Configuration.Get().RequestIndemnityUrl,
                        IsEnabled = true
                    }
                };
            }
            else if (Configuration.Get().IsB2C)
            {
                return new List<ContactsMenuItemModel>
                {
                    new ContactsMenuItemModel
                    {
                        Title = "lbl_contacts_ass_operating_central",
                        Bullet = "elmelia_icon_right.png",
                        Background = "CO.png",
                        Icon = "CO_ico.png",
                        PhoneNumber = Configuration.Get().AssistancePhoneNumber,
                        IsEnabled = true
                    },
                    new ContactsMenuItemModel
                    {
                        Title = "lbl_contacts_ass_request_refund",
                        Bullet = "elmelia_icon_right.png",
                        Background = "Richiesta_indennizzo.png",
                        Icon = "Richiesta_indennizzo_ico.png",
                        Url = Configuration.Get().RequestIndemnityUrl,
                        IsEnabled = true
                    }
                };
            }

            // Reached when the configuration is neither B2B nor B2C, in which case the contacts
            // menu is empty.
            return new List<ContactsMenuItemModel>();
        }
    }
}
