/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Embassy
{
	public partial class EmbassyDetailView : MyTravelContentPage
	{
		public EmbassyDetailView()
		{
			InitializeComponent();
		}
	}
}
