/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.Policy
{
	public partial class ShowPolicyView : MyTravelToolbarPage
	{
		public ShowPolicyView()
		{
			InitializeComponent();
		}
	}
}
