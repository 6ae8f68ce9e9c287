/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
	public partial class DocumentFormView : MyTravelToolbarPage
	{
		public DocumentFormView()
		{
			InitializeComponent();
		}
	}
}
