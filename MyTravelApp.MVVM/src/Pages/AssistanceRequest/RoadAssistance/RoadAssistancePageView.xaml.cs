/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.AssistanceRequest.RoadAssistance
{
	public partial class RoadAssistancePageView : MyTravelToolbarPage
	{
		public RoadAssistancePageView()
		{
			InitializeComponent();
		}
	}
}
