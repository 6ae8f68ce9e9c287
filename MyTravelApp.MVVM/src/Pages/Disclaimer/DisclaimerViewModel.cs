/*
 * View model for a page that shows a caller-supplied disclaimer text under a localized title with
 * a localized close button. The constructor hides the navigation bar, fills the three bindable
 * strings and builds a Close command that pops this page off the navigation stack.
 */
using System.Windows.Input;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.Disclaimer {
	public class DisclaimerViewModel : MyTravelViewModel {
		#region Fields
		private string title;
		private string text;
		private string buttonClose;
		#endregion

		#region Properties
		public string Title {
			get {
				return title;
			}
			set {
				// Change notification is raised only when the value really differs, so assigning
				// the same string again causes no UI refresh.
				if (title != value) {
					title = value;
					NotifyPropertyChanged ("Title");
				}
			}
		}

		public string Text {
			get {
				return text;
			}
			set {
				if (text != value) {
					text = value;
					NotifyPropertyChanged ("Text");
				}
			}
		}

		public string ButtonClose {
			get {
				return buttonClose;
			}
			set {
				if (buttonClose != value) {
					buttonClose = value;
					NotifyPropertyChanged ("ButtonClose");
				}
			}
		}

		public ICommand Close { get; set; }
		#endregion

		#region Construction and Initialization
		public DisclaimerViewModel (Page page, string disclaimer) : base (page) {

			Navigation.HideNavigation (Page);

			Title = Resource ("lbl_disclaimer_title");
			Text = disclaimer;
			ButtonClose = Resource ("lbl_disclaimer_button_close");

			Close = new CommandViewModel (async () =>  {
				// Pops whatever is on top of this page's navigation stack, which is this page when
				// it was pushed as in MainPageViewModel's footer.
				await Page.Navigation.PopAsync();
			});
		}
		#endregion
	}
}
