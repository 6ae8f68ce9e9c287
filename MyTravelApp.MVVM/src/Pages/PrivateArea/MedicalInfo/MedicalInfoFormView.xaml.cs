/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea.MedicalInfo
{
	public partial class MedicalInfoFormView : MyTravelToolbarPage
	{
		public MedicalInfoFormView()
		{
			InitializeComponent();
		}
	}
}
