/*
 * Loads the XAML, then binds a VaccinationPageViewModel given this page and null.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Vaccination
{
	public partial class VaccinationPageView : MyTravelContentPage
	{
		public VaccinationPageView()
		{
			InitializeComponent();
			BindingContext = new VaccinationPageViewModel(this, null);
		}
	}
}
