/*
 * Code-behind that only builds this main page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.Main
{
	public partial class MainPageAppView : MainPageView
	{
		public MainPageAppView()
		{
			InitializeComponent();
		}
	}
}
