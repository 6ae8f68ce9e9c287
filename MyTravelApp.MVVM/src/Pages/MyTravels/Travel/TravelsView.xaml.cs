/*
 * Loads the XAML toolbar page, then binds a new TravelsViewModel.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel
{
	public partial class TravelsView : MyTravelToolbarPage
	{
		public TravelsView()
		{
			InitializeComponent();
			BindingContext = new TravelsViewModel(this);
		}
	}
}
