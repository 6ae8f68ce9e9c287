/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public partial class ShowTravelView : MyTravelToolbarPage
	{
		public ShowTravelView()
		{
			InitializeComponent();
		}
	}
}
