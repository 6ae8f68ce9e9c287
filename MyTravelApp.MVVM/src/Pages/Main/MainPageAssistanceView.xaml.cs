/*
 * Code-behind that only builds this main page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.Main
{
	public partial class MainPageAssistanceView : MainPageView
	{
		public MainPageAssistanceView()
		{
			InitializeComponent();
		}
	}
}
