/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
	public partial class ShowDocumentView : MyTravelToolbarPage
	{
		public ShowDocumentView()
		{
			InitializeComponent();
		}
	}
}
