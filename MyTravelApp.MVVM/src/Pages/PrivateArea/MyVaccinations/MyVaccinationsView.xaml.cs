/*
 * Loads the XAML, then binds a new MyVaccinationsViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MyVaccinations
{
	public partial class MyVaccinationsView : MyTravelToolbarPage
	{
		public MyVaccinationsView()
		{
			InitializeComponent();
			BindingContext = new MyVaccinationsViewModel(this);
		}
	}
}
