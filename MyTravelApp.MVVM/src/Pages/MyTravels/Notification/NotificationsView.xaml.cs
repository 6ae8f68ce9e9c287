/*
 * Loads the XAML, then binds a new NotificationsViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Notification
{
	public partial class NotificationsView : MyTravelContentPage
	{
		public NotificationsView()
		{
			InitializeComponent();
			BindingContext = new NotificationsViewModel(this);
		}
	}
}
