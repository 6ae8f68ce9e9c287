/*
 * Loads the XAML, then binds a new ContactsPageViewModel given this page.
 */
namespace MyTravelApp.MVVM.Pages.Contacts
{
	public partial class ContactsAssistancePageView : MyTravelContentPage
	{
		public ContactsAssistancePageView()
		{
			InitializeComponent();
			BindingContext = new ContactsPageViewModel(this);
		}
	}
}
