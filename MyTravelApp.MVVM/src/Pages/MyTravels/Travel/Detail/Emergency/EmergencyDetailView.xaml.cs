/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Emergency
{
	public partial class EmergencyDetailView : MyTravelContentPage
	{
		public EmergencyDetailView()
		{
			InitializeComponent();
		}
	}
}
