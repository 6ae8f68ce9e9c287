/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Vaccination
{
	public partial class VaccinationDetailView : MyTravelContentPage
	{
		public VaccinationDetailView()
		{
			InitializeComponent();
		}
	}
}
