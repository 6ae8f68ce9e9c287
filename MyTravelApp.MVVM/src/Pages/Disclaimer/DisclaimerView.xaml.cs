/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.Disclaimer
{
	public partial class DisclaimerView : MyTravelContentPage
	{
		public DisclaimerView()
		{
			InitializeComponent();
		}
	}
}
