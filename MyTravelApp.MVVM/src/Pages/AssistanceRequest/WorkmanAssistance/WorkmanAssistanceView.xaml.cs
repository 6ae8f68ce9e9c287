/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.AssistanceRequest.WorkmanAssistance
{
	public partial class WorkmanAssistanceView : MyTravelToolbarPage
	{
		public WorkmanAssistanceView()
		{
			InitializeComponent();
		}
	}
}
