/*
 * Loads the XAML, then binds a new MedicaInfosViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MedicalInfo
{
	public partial class MedicalInfosView : MyTravelToolbarPage
	{
		public MedicalInfosView()
		{
			InitializeComponent();
			BindingContext = new MedicaInfosViewModel(this);
		}
	}
}
