/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
	public partial class IceNumberFormView : MyTravelToolbarPage
	{
		public IceNumberFormView()
		{
			InitializeComponent();
		}
	}
}
