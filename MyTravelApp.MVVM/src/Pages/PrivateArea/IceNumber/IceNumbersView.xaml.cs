/*
 * Loads the XAML, then binds a new IceNumbersViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.IceNumber
{
	public partial class IceNumbersView : MyTravelToolbarPage
	{
		public IceNumbersView()
		{
			InitializeComponent();
			BindingContext = new IceNumbersViewModel(this);
		}
	}
}
