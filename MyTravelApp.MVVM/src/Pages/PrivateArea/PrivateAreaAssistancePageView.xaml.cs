/*
 * Loads the XAML, then binds a new PrivateAreaPageViewModel that receives this page.
 */
namespace MyTravelApp.MVVM.Pages.PrivateArea
{
	public partial class PrivateAreaAssistancePageView : MyTravelContentPage
	{
		public PrivateAreaAssistancePageView()
		{
			InitializeComponent();
			BindingContext = new PrivateAreaPageViewModel(this);
		}
	}
}
