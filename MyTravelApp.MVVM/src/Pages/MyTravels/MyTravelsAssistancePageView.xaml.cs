/*
 * Loads the XAML, then binds a new MyTravelsPageViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels
{
	public partial class MyTravelsAssistancePageView : MyTravelContentPage
	{
		public MyTravelsAssistancePageView()
		{
			InitializeComponent();
			BindingContext = new MyTravelsPageViewModel(this);
		}
	}
}
