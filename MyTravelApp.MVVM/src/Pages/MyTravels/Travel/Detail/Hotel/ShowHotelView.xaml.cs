/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
	public partial class ShowHotelView : MyTravelToolbarPage
	{
		public ShowHotelView()
		{
			InitializeComponent();
		}
	}
}
