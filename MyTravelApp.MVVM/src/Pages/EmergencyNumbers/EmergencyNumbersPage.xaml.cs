/*
 * Loads the XAML, then binds an EmergencyNumbersPageViewModel given this page and null.
 */
namespace MyTravelApp.MVVM.Pages.EmergencyNumbers
{
	public partial class EmergencyNumbersPage : MyTravelContentPage
	{
		public EmergencyNumbersPage()
		{
			InitializeComponent();
			BindingContext = new EmergencyNumbersPageViewModel(this, null);
		}
	}
}
