/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.AssistanceRequest.AccidentAssistance
{
	public partial class AccidentAssistanceView : MyTravelToolbarPage
	{
		public AccidentAssistanceView()
		{
			InitializeComponent();
		}
	}
}
