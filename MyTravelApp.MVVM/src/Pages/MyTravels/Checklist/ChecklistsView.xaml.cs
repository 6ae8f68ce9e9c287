/*
 * Code-behind that only builds this toolbar page from its XAML markup.
 */
namespace MyTravelApp.MVVM.Pages.MyTravels.Checklist
{
	public partial class ChecklistsView : MyTravelToolbarPage
	{
		public ChecklistsView()
		{
			InitializeComponent();
		}
	}
}
