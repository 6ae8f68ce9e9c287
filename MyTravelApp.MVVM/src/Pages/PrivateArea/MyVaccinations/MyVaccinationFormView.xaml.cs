/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations
{
	public partial class MyVaccinationFormView : MyTravelToolbarPage
	{
		public MyVaccinationFormView()
		{
			InitializeComponent();
		}
	}
}
