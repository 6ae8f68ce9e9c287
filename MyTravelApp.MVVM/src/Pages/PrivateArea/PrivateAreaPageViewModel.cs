/*
 * Builds the private area home screen. It hides navigation for the page, picks a header layout
 * from the B2B or B2C configuration and sets a fixed footer. It then turns each entry from the
 * private area menu model into a menu item that opens its page by type name.
 */
using MyTravelApp.Business;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.MVVM.Pages.PrivateArea.Menu;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Models;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Reply.Forms.Controls;

namespace MyTravelApp.MVVM.Pages.PrivateArea
{
    public class PrivateAreaPageViewModel : MyTravelViewModel
    {
        public MegaHeaderViewModel HeaderViewModel{ get; set; }
        public MenuViewModel MenuViewModel { get; set; }
        public FooterViewModel FooterViewModel { get; set; }

        public PrivateAreaPageViewModel(Page page)
            : base(page)
        {
            this.Navigation.HideNavigation(this.Page);
			// If the configuration is neither B2B nor B2C, no header is created and
			// HeaderViewModel stays null.
			if (Configuration.Get().IsB2B) {
				this.HeaderViewModel = new MegaHeaderViewModel(
					"areapersonale.png",
					"icona_piccola_areapersonale.png", 
					"Pulsante_home.png",
                    "logo.png",
                    this.Resource("lbl_private_private_area"),
					Color.FromHex("FF79A2BC"), Configuration.Get().BoldFontFamily,
					new CommandViewModel(async () => {
						await this.Page.Navigation.PopAsync();
					})
				);
			}else if (Configuration.Get().IsB2C){
				this.HeaderViewModel = new MegaHeaderViewModel(
					"areapersonale.png", 
					"Pulsante_carrello.png", 
					"Pulsante_home.png",
                    "logo.png",
                    null,
					new CommandViewModel(async () => {
						await this.Page.Navigation.PopAsync();
					}),
                    new CommandViewModel(async () =>
					{
                        var confirm = await this.Page.DisplayAlert(
                            this.Resource("lbl_contacts_replay_confirm_title"),
                            this.Resource("lbl_contacts_replay_confirm"),
                            this.Resource("lbl_contacts_replay_confirm_yes"),
                            this.Resource("lbl_contacts_replay_confirm_no")
                            );
                        if (confirm)
                        {
                            Device.OpenUri(new Uri(Configuration.Get().BuyPolicyUrl));
                        }
                    })
				);
            }

            this.FooterViewModel = new FooterViewModel
            {
                Logo = "logo_lineare.png",
                Icon = "Pulsante_info.png"
            };


			ObservableCollection<MenuItemViewModel> items = new ObservableCollection<MenuItemViewModel>();
            foreach (MenuItemModel menu in PrivateAreaMenuItemModel.Default())
            {
				items.Add(
					new MenuItemViewModel(
						this.Page, 
						menu, 
						async () => {
							// menu.Page must name a Page type that Type.GetType can resolve and
							// that has a parameterless constructor; an unresolved name yields
							// null, and CreateInstance then throws. Each lambda captures its own
							// menu item.
							await this.Page.Navigation.PushAsync((Page)Activator.CreateInstance(Type.GetType(menu.Page)));
						})
				);
            }
			this.MenuViewModel = new MenuViewModel (this.Page);
			this.MenuViewModel.Items = items;
        }
    }
}
