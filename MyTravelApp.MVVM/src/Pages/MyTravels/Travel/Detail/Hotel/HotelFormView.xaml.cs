/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
	public partial class HotelFormView : MyTravelToolbarPage
	{
		public HotelFormView()
		{
			InitializeComponent();
		}
	}
}
