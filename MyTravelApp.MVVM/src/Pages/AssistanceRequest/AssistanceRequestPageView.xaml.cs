/*
 * Loads the XAML, then binds a new AssistanceRequestPageViewModel that receives this page.
 */
namespace MyTravelApp.MVVM.Pages.AssistanceRequest
{
	public partial class AssistanceRequestPageView : MyTravelContentPage
	{
		public AssistanceRequestPageView()
		{
			InitializeComponent();
			BindingContext = new AssistanceRequestPageViewModel(this);
		}
	}
}
