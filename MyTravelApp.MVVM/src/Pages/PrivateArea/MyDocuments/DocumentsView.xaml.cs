/*
 * Loads the XAML, then binds a new DocumentsViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MyDocuments
{
	public partial class DocumentsView : MyTravelToolbarPage
	{
		public DocumentsView()
		{
			InitializeComponent();
			BindingContext = new DocumentsViewModel(this);
		}
	}
}
