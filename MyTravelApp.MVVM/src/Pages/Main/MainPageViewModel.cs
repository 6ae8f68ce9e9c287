/*
 * View model for the home page. The constructor builds the quick link, the menu tiles from
 * MainMenuItemModel.Default, an edition-specific header and a footer, then subscribes to Appearing
 * and registers ReceiveNotifications with the notification service. On every appearance the policy
 * check re-enables or disables the tile with ID "1"; on the first appearance it also prompts for a
 * profile or starts notifications, then alerts about expiring documents. Incoming notifications
 * are stored through the business layer and, when that succeeds, shown on their own page.
 */
using System;
using MyTravelApp.MVVM.Controls.Policy;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using MyTravelApp.MVVM.Pages.Policy;
using MyTravelApp.Models;
using System.Linq;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.MVVM.Pages.Main.Menu;
using Reply.Forms;
using Reply.Forms.Controls;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.User;
using Reply.Forms.Result;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using MyTravelApp.MVVM.Pages.MyTravels.Notification;
using MyTravelApp.MVVM.Pages.Disclaimer;

namespace MyTravelApp.MVVM.Pages.Main {
	public class MainPageViewModel : MyTravelViewModel {
		#region Fields
		/// <summary>
		/// Appearance counter; only its comparison with zero in Page_Appearing matters.
		/// </summary>
		private int appeared;
		private MenuViewModel menuViewModel;
		#endregion
		#region Properties
		public bool IsRegistered { get; set; }
		public AddLinkViewModel AddPolicyLinkViewModel { get; set; }
		public MenuViewModel MenuViewModel {
			get {
				return menuViewModel;
			}
			
			set {
				if (this.menuViewModel != value) {
					this.menuViewModel = value;
					NotifyPropertyChanged ("MenuViewModel");
				}
			}
		}

		public MegaHeaderViewModel HeaderViewModel {get;set;}

		public FooterViewModel FooterViewModel { get ; set ; }
		#endregion
		#region Construction and initialization
		/// <summary>
		/// Fire-and-forget policy check run on each appearance; the tile update is queued to the
		/// main thread because it changes bound UI state.
		/// </summary>
		private async void checkPolicies() {
			IsBusy = true;

			PolicyBusiness policyBiz = new PolicyBusiness();
			var policies = await policyBiz.GetPolicies();

			Device.BeginInvokeOnMainThread(() => {
				bool isEnabled;
				// A null result and an empty list both disable the tile; one or more policies
				// enable it.
				if (policies.Result != null && policies.Result.Count > 0) {
					isEnabled = true;
				} else {
					isEnabled = false;
				}

				// Only the tile with ID "1" is touched, which both menu editions define and start
				// as disabled.
				foreach (var tile in MenuViewModel.Items) {
					if (tile.TileViewModel.ID == "1") {
						tile.TileViewModel.Navigate.IsEnabled = isEnabled;
					}
				}
			});
				
			IsBusy = false;
		}

		public MainPageViewModel (Page page) : base(page) {

			Navigation.HideNavigation(Page);
				
			#region Quick link
			// Quick link: an existing user goes straight to the new-policy page with that user,
			// anyone else is sent to registration first.
			AddPolicyLinkViewModel = new AddLinkViewModel(
				Page, 
				AddLinkModel.Default(), 
				Configuration.Get().FontFamily, 
				async () => {
					var user = await new UserBusiness().GetExisting();
					if (user.Result != null) {
						var view = new NewPolicyView ();
						var viewModel = new NewPolicyViewModel (view, user.Result);
						view.BindingContext = viewModel;

						await Page.Navigation.PushAsync (view);
					}
					else 
					{
						var view = new NewUserView ();
						var viewModel = new NewUserViewModel(view); 
						view.BindingContext = viewModel;

						await Page.Navigation.PushAsync (view);                          
					}
				});
			#endregion

			#region Menu
			MenuViewModel = new MenuViewModel(Page);
			var tiles = new ObservableCollection<MenuItemViewModel>();
			// Tiles with their own Command keep it; the others navigate to a page built by
			// reflection from menu.Page, which must resolve through Type.GetType and have a
			// parameterless constructor.
			foreach (var menu in MainMenuItemModel.Default()) {
				if (menu.Command != null) {
					tiles.Add(new MenuItemViewModel(Page, menu, menu.Command));
				} else {
					tiles.Add(new MenuItemViewModel(Page, menu, async () => {
						// The foreach variable is fresh on each pass, so each lambda keeps its own
						// menu and opens its own page, pushed without animation.
						await Page.Navigation.PushAsync((Page)Activator.CreateInstance(Type.GetType(menu.Page)), false);
					}));

				}

			}
			MenuViewModel.Items = tiles;
			#endregion

			#region Header
			// B2B gets a titled, coloured header with no side buttons; B2C gets cart and home
			// buttons and no title; with neither flag HeaderViewModel stays null.
			if(Configuration.Get().IsB2B) {
				HeaderViewModel = new MegaHeaderViewModel ("homeimage.png",
					null,
					null,
					"logo.png",
					Resource ("lbl_home_title"),
					Xamarin.Forms.Color.FromHex("FF79A2BC"),
					Configuration.Get().BoldFontFamily);
			} else if(Configuration.Get().IsB2C) {
				HeaderViewModel = new MegaHeaderViewModel ("homeimage.png",
					"Pulsante_carrello.png",
					"Pulsante_home.png",
					"logo.png",
					null, 
					left: new Reply.Forms.ViewModels.CommandViewModel(async () => {}),
					right: new CommandViewModel(async () =>  {
						// The buy-policy URL opens, and the purchase event is tracked, only when
						// the user confirms the dialog.
						var alert = await Page.DisplayAlert (Resource("lbl_contacts_replay_confirm_title"),
							Resource("lbl_contacts_replay_confirm"),
							Resource("lbl_contacts_replay_confirm_yes"),
							Resource("lbl_contacts_replay_confirm_no"));
						if(alert)
						{
							Device.OpenUri(new Uri(Configuration.Get().BuyPolicyUrl));
							new GoogleAnalyticsService ().Track_App_Event (GoogleAnalyticEventCategory.AcquistoPolizza,
								"Acquisto",
								"Acquisto polizza da carrello");

						}
					}));
			}
			#endregion

			#region Footer

			// The footer info button pushes the disclaimer page filled with the main disclaimer
			// text.
			FooterViewModel = new FooterViewModel(){
				Logo = "logo_lineare.png",
				Icon = "Pulsante_info.png",
				Disclaimer = new CommandViewModel (async () =>  {
					var view = new DisclaimerView(); 

					var viewModel = new DisclaimerViewModel(view, Resource ("lbl_disclaimer_text_main")); 

					view.BindingContext = viewModel;

					await Page.Navigation.PushAsync (view);                          
				})
			};

			#endregion

			// The handler stays attached for the page's lifetime, so it runs on every return to
			// the home page.
			Page.Appearing += Page_Appearing;

			new NotificationService ().Init (ReceiveNotifications);
		}

		#endregion

		#region EventHandlers
		private async void Page_Appearing (object sender, EventArgs e) {
			var userBiz = new UserBusiness ();

			// Not awaited, so the policy check runs alongside the first-appearance work below.
			checkPolicies();

			// Runs only on the first appearance, counted before the first await: profile prompt or
			// notification start, then expiry alerts.
			if (appeared++ == 0) {                              
				var viewUser = await userBiz.GetExisting ();
				if (viewUser.Result == null) {
					var view = new NewUserView ();
					var viewModel = new NewUserViewModel (view);
					view.BindingContext = viewModel;
					// Not awaited, so the expiry checks below go on while the registration page is
					// shown.
					Page.Navigation.PushAsync (view);
				} else {
					// se ha accettato le notifiche
					if (viewUser.Result.AcceptsMarketingAgreement) {
						// scatena l'avvio delle notifiche
						new NotificationService ().Start ();

						new GoogleAnalyticsService().Track_App_Event(GoogleAnalyticEventCategory.AperturaApp, 
							"Apertura", 
							"Prima apertura");
					}

				}

				var docBiz = new PrivateAreaBusiness();
				// Each expiring document gets its own alert; awaiting each DisplayAlert shows them
				// one after another.
				var result = await docBiz.ExpireDocuments();
				if (result.Count > 0) {
					foreach (var expireDoc in result) {

						// cerca la descrizione del documento che sta per scadere
						var docTypeResult = await docBiz.GetAllDocumentTypes ();
						// Matches the expiring document's DocumentTypeID against the full type
						// list, fetched again for every document.
						var docType = docTypeResult.Result.SingleOrDefault (x => x.ID == expireDoc.DocumentTypeID);

						var descr = String.Format (Resource ("lbl_document_expire"), docType.Description);

						await Page.DisplayAlert (Resource ("lbl_document_expire_title"),
							descr,
							Resource ("lbl_dialog_error_confirm"));
					}
				}
			}
            
		}
		#endregion
		/// <summary>
		/// Stores the received notification; only when the store returns no error is the saved
		/// result shown, with the page push done on the main thread.
		/// </summary>
		public async void ReceiveNotifications(Reply.Forms.Models.Notification n) {
			var notifBusiness = new NotificationBusiness ();

			var bsnResult = await notifBusiness.CreateCommercialInfoNotification(n.Title, n.Message, n.Received);
			if (bsnResult.Error == null) {


				Device.BeginInvokeOnMainThread (async () => {                                       
					var view = new ShowNotificationView ();

					view.BindingContext = new ShowNotificationViewModel (view,
						bsnResult.Result);

					await Page.Navigation.PushAsync (view);
				});
			}                      
		}
	}
}
