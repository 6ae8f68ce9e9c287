/*
 * Base page that drops all padding and, each time it appears, sets the native navigation bar
 * colors from the theme before the base appearing logic runs.
 */
using Xamarin.Forms;
using Reply;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Services;
using Reply.Forms.Themes;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM
{
	public class MyTravelToolbarPage : MyTravelContentPage
	{

		public MyTravelToolbarPage()
		{
			Padding = new Thickness(0, 0, 0, 0);
		}

		protected override void OnAppearing()
		{
			var os = new OSService();

			// Colors are set on every appearance, not once in the constructor.
			os.SetNavigationBarBackgroundColor(Theme.NavigationPageBarBackgroundColor);
			os.SetNavigationBarForegroundColor(Theme.NavigationPageBarForegroundColor);

			base.OnAppearing();
		}

	}
}
