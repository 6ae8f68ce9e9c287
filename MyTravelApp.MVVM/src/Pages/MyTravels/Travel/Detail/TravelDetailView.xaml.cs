/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail
{
	public partial class TravelDetailView : MyTravelContentPage
	{
		public TravelDetailView()
		{
			InitializeComponent();
		}
	}
}
