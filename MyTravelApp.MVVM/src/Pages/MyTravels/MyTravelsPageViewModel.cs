/*
 * Builds the view model for the travels landing page, entirely inside the constructor. It hides
 * the navigation bar, then picks a header depending on whether the configuration marks the app as
 * B2B or B2C. It sets a fixed footer and turns each default menu entry into a menu item that
 * pushes a page created by reflection.
 */
using MyTravelApp.Models;
using MyTravelApp.Business;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using MyTravelApp.MVVM.Pages.MyTravels.Menu;
using Reply.Forms.Services;

namespace MyTravelApp.MVVM.Pages.MyTravels
{
    public class MyTravelsPageViewModel : MyTravelViewModel
    {
        public MegaHeaderViewModel HeaderViewModel { get; set; }

        public FooterViewModel FooterViewModel { get; set; }

        public MyTravelApp.MVVM.Controls.Menu.MenuViewModel MenuViewModel { get; set; }

        public ICommand GotoHomeCommand { get; set; }

        public MyTravelsPageViewModel(Page page) : base(page)
        {
            Navigation.HideNavigation(page);

            // If the configuration reports neither B2B nor B2C, no branch runs and HeaderViewModel
            // stays null.
            if (Configuration.Get().IsB2B)
            {
                // Header
                HeaderViewModel = new MegaHeaderViewModel("ImieiViaggi.png", "icon_piccola_imieiviaggi.png", "Pulsante_home.png", "logo.png", Resource("lbl_travels_my_travels"), Color.FromHex("FF6B2873"), Configuration.Get().BoldFontFamily,
                    new CommandViewModel(async () =>
                    {
                        // The header's back command pops this page off the navigation stack.
                        await Page.Navigation.PopAsync();
                    }));
            }
            else if (Configuration.Get().IsB2C)
            {
                // Header
                HeaderViewModel = new MegaHeaderViewModel("ImieiViaggi.png", "Pulsante_carrello.png", "Pulsante_home.png", "logo.png", null,
                    new CommandViewModel(async () =>
                    {
                        await Page.Navigation.PopAsync();
                    }),
                    new CommandViewModel(async () =>
                    {
                        // The B2C header's second command asks for confirmation first, and
                        // BuyPolicyUrl is opened outside the app only on a yes.
                        var confirm = await Page.DisplayAlert(Resource("lbl_contacts_replay_confirm_title"), Resource("lbl_contacts_replay_confirm"), Resource("lbl_contacts_replay_confirm_yes"), Resource("lbl_contacts_replay_confirm_no"));
                        if (confirm)
                        {
                            Device.OpenUri(new Uri(Configuration.Get().BuyPolicyUrl));
                        }
                    }));
            }

            // Footer
            FooterViewModel = new FooterViewModel() { Icon = "Pulsante_info.png", Logo = "logo_lineare.png" };

            // Menu
            var menus = new ObservableCollection<MyTravelApp.MVVM.Controls.Menu.MenuItemViewModel>();
            // The lambda below captures the foreach variable, which is fresh for every iteration,
            // so each menu item navigates to its own page.
            foreach (var menu in MyTravelsMenuItemModel.Default())
                menus.Add(new MyTravelApp.MVVM.Controls.Menu.MenuItemViewModel(Page, menu, async () =>
                {
                    // menu.Page is a type name string; if Type.GetType cannot resolve it, the null
                    // type makes CreateInstance throw. The type also needs a parameterless
                    // constructor and must derive from Page, or the cast fails.
                    await Page.Navigation.PushAsync((Page)Activator.CreateInstance(Type.GetType(menu.Page)));
                }));

            MenuViewModel = new MyTravelApp.MVVM.Controls.Menu.MenuViewModel(Page);
            MenuViewModel.Items = menus;
        }
    }
}
