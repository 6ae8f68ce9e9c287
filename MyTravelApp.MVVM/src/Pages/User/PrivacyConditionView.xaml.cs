/*
 * Code-behind that only builds this content page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.User
{
	public partial class PrivacyConditionView : MyTravelContentPage
	{
		public PrivacyConditionView()
		{
			InitializeComponent();
		}
	}
}
