/*
 * Loads the XAML, then binds an EmbassySearchPageViewModel given this page and null.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Embassy
{
	public partial class EmbassiesView : MyTravelContentPage
	{
		public EmbassiesView()
		{
			InitializeComponent();
			BindingContext = new EmbassySearchPageViewModel(this, null);
		}
	}
}
