/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.Policy
{
	public partial class NewPolicyView : MyTravelToolbarPage
	{
		public NewPolicyView()
		{
			InitializeComponent();
		}
	}
}
