/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.User
{
	public partial class NewUserView : MyTravelToolbarPage
	{
		public NewUserView()
		{
			InitializeComponent();
		}
	}
}
