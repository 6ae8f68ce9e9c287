/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
	public partial class ShowTransportView : MyTravelToolbarPage
	{
		public ShowTransportView()
		{
			InitializeComponent();
		}
	}
}
