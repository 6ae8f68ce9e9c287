/*
 * Declares an empty content page that adds nothing to MyTravelContentPage.
 */
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.Main
{
	public class MainPageView : MyTravelContentPage
	{
		public MainPageView() 
		{
		}
	}
}
