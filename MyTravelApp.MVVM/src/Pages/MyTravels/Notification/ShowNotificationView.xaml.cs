/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Notification
{
	public partial class ShowNotificationView : MyTravelToolbarPage
	{
		public ShowNotificationView()
		{
			InitializeComponent();
		}
	}
}
