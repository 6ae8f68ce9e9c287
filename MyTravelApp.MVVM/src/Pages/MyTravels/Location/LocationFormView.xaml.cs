/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
	public partial class LocationFormView : MyTravelToolbarPage
	{
		public LocationFormView()
		{
			InitializeComponent();
		}
	}
}
