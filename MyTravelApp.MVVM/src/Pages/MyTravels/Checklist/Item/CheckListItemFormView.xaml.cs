/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist.Item
{
	public partial class CheckListItemFormView : MyTravelToolbarPage
	{
		public CheckListItemFormView()
		{
			InitializeComponent();
		}
	}
}
