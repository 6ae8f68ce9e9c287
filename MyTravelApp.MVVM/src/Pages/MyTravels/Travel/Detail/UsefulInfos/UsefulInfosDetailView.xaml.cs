/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.UsefulInfos
{
	public partial class UsefulInfosDetailView : MyTravelContentPage
	{
		public UsefulInfosDetailView()
		{
			InitializeComponent();
		}
	}
}
