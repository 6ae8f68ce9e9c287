/*
 * Wraps pages in a navigation bar coloured from the current theme, and gives content pages a
 * 20-unit top padding on iOS only.
 */
using Reply.Forms.Themes;
using Xamarin.Forms;

namespace MyTravelApp.MVVM
{
    public class MyTravelNavigationPage : NavigationPage
    {
        public MyTravelNavigationPage(Page content) : base(content)
        {   
            BarTextColor = Theme.NavigationPageTextColor;
            BarBackgroundColor = Theme.NavigationPageBarBackgroundColor;
        }
    }

    public class MyTravelContentPage : ContentPage
    {
        public MyTravelContentPage()
        {
            // Other platforms keep the default padding.
            if (Device.OS == TargetPlatform.iOS)
            {
                Padding = new Thickness(0, 20, 0, 0);
            }
        }
    }
 }
