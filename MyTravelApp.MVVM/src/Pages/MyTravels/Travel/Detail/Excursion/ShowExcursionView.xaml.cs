/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Excursion
{
	public partial class ShowExcursionView : MyTravelToolbarPage
	{
		public ShowExcursionView()
		{
			InitializeComponent();
		}
	}
}
