/*
 * Supplies the home menu tile definitions for the configured edition: four navigation tiles for
 * B2B, those four plus two command tiles for B2C, and an empty list otherwise. Titles are resource
 * keys, and Page values are full type names that MainPageViewModel instantiates by reflection when
 * a tile has no Command. Tile ID "1" starts disabled because the main page enables it only once
 * the user has at least one policy.
 */
using System;
using System.Collections.Generic;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.Models;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.User;
using Reply.Forms;
using MyTravelApp.MVVM.Pages.Policy;
using Xamarin.Forms;
using Reply.Forms.ViewModels;
using Reply.Forms.Services;

namespace MyTravelApp.MVVM.Pages.Main.Menu {
	public class MainMenuItemModel : MenuItemModel {
		/// <summary>
		/// B2B is checked first, so if both flags were set the B2B list would win; each call builds
		/// new models and commands.
		/// </summary>
		public static List<MenuItemModel> Default() {
			if (Configuration.Get ().IsB2B) {
				return new List<MenuItemModel> {
					new MenuItemModel {
						// MainPageViewModel.checkPolicies finds this tile by the string "1", so
						// changing the ID would leave it always disabled.
						ID = "1",
						Title = "lbl_home_request_assistance",                    
						Bullet = "elmelia_icon_right.png",
						Background = "elmelia_tile_red.png",
						Icon = "elmelia_icon_ring.png",
						Page = "MyTravelApp.MVVM.Pages.AssistanceRequest.AssistanceRequestPageView",
						IsEnabled = false
					},

					new MenuItemModel {
						ID = "2",
						Title = "lbl_home_private_area",
						Bullet = "elmelia_icon_right.png",
						Background = "elmelia_tile_blue.png",
						Icon = "elmelia_icon_people.png",
						Page = "MyTravelApp.MVVM.Pages.PrivateArea.PrivateAreaAppPageView",
						IsEnabled = true
					},

					new MenuItemModel {
						ID = "3",
						Title = "lbl_home_contacts",
						Bullet = "elmelia_icon_right.png",
						Background = "elmelia_tile_orange.png",
						Icon = "elmelia_icon_message.png",
						Page = "MyTravelApp.MVVM.Pages.Contacts.ContactsAppPageView",
						IsEnabled = true

					},


					new MenuItemModel {
						ID = "4",
						Title = "lbl_home_my_travels",
						Bullet = "elmelia_icon_right.png",
						Background = "elmelia_tile_purple.png",
						Icon = "elmelia_icon_travel.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.MyTravelsAppPageView",
						IsEnabled = true
					}
				};
			}

			if (Configuration.Get ().IsB2C) {
				return new List<MenuItemModel> {
					
					new MenuItemModel {
						// B2C tiles have no Bullet, use ass-prefixed title keys and their own
						// private area, contacts and travels pages, but share the assistance
						// request page with B2B.
						ID = "1",
						Title = "lbl_home_ass_request_assistance",                    
						Background = "elmelia_tile_red.png",
						Icon = "elmelia_icon_ring.png",
						Page = "MyTravelApp.MVVM.Pages.AssistanceRequest.AssistanceRequestPageView",
						IsEnabled = false
					},

					new MenuItemModel {
						ID = "2",
						Title = "lbl_home_ass_private_area",
						Background = "elmelia_tile_blue.png",
						Icon = "elmelia_icon_people.png",
						Page = "MyTravelApp.MVVM.Pages.PrivateArea.PrivateAreaAssistancePageView",
						IsEnabled = true
					},

					new MenuItemModel {
						ID = "3",
						Title = "lbl_home_ass_contacts",
						Background = "elmelia_tile_orange.png",
						Icon = "elmelia_icon_message.png",
						Page = "MyTravelApp.MVVM.Pages.Contacts.ContactsAssistancePageView",
						IsEnabled = true
					},


					new MenuItemModel {
						ID = "4",
						Title = "lbl_home_ass_my_travels",
						Background = "elmelia_tile_purple.png",
						Icon = "elmelia_icon_travel.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.MyTravelsAssistancePageView",
						IsEnabled = true
					},

					new MenuItemModel {
						ID = "5",
						Title = "lbl_home_ass_buy_policy",
						Background = "Acquista.png",
						Icon = "Acquista_ico.png",
						Command = new CommandViewModel(async () => {
							// Built outside any view model, so it uses
							// Application.Current.MainPage and a new LocaleService resolving keys
							// against Strings, with the same confirmation keys as the main page's
							// cart button.
							var _locale = new LocaleService();
							var alert = await Application.Current.MainPage.DisplayAlert (_locale.Resource ("lbl_contacts_replay_confirm_title", typeof(Strings)),
								_locale.Resource ("lbl_contacts_replay_confirm", typeof(Strings)),
								_locale.Resource ("lbl_contacts_replay_confirm_yes", typeof(Strings)),
								_locale.Resource ("lbl_contacts_replay_confirm_no", typeof(Strings)));
							// Only a confirmed dialog opens the URL; unlike the header cart
							// button, no analytics event is tracked here.
							if (alert) {
								Device.OpenUri(new Uri(Configuration.Get().BuyPolicyUrl));
							}
						}),
						IsEnabled = true
					},

					new MenuItemModel {
						ID = "6",
						Title = "lbl_home_ass_create_profile",
						Background = "Profilo.png",
						Icon = "Profilo_ico.png",
						Command = new CommandViewModel(async () => {
							// Same branching as the main page's quick link: an existing user goes
							// to the new-policy page, otherwise registration.
							var userBiz = new UserBusiness();
							var viewUser = await userBiz.GetExisting();
							if(viewUser.Result != null)
							{
								var view = new NewPolicyView();
								var viewModel = new NewPolicyViewModel(view, viewUser.Result);
								view.BindingContext = viewModel;

								await Application.Current.MainPage.Navigation.PushAsync(view);
							}
							else 
							{
								var view = new NewUserView ();
								var viewModel = new NewUserViewModel(view); 
								view.BindingContext = viewModel;

								await Application.Current.MainPage.Navigation.PushAsync(view);                          
							}
						}),
						IsEnabled = true
					},
				};
			}

			// With neither edition flag set the main page gets an empty menu.
			return new List<MenuItemModel> ();
		}
	}
}
