/*
 * Loads the XAML, then binds a new CurrencyConverterPageViewModel that receives this page.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.CurrencyConverter
{
	public partial class CurrencyConverterPageView : MyTravelContentPage
	{
		public CurrencyConverterPageView()
		{
			InitializeComponent();
			BindingContext = new CurrencyConverterPageViewModel(this);
		}
	}
}
