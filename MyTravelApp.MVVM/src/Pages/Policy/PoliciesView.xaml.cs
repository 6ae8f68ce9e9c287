/*
 * Loads the XAML, then binds a PoliciesViewModel, taken from the MyTravels.Policy namespace.
 */
using MyTravelApp.MVVM.Pages.MyTravels.Policy;

namespace MyTravelApp.MVVM.Pages.Policy
{
	public partial class PoliciesView : MyTravelContentPage
	{
		public PoliciesView()
		{
			InitializeComponent();
			BindingContext = new PoliciesViewModel(this);
		}
	}
}
