/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursions
{
	public partial class ExcursionsView : MyTravelToolbarPage
	{
		public ExcursionsView()
		{
			InitializeComponent();
		}
	}
}
