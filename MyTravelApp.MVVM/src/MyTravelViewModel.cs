/*
 * View model tied to a page that turns keys into text and shows a required-field error dialog,
 * both through the Strings type.
 */
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XLabs.Ioc;

using Reply;
using Reply.Forms;
using Reply.Forms.Services;

namespace MyTravelApp.MVVM
{
	public class MyTravelViewModel : BaseViewModel
	{

		public MyTravelViewModel(Page page) : base(page)
		{

		}

		public string Resource(string key)
		{
			return ResourceFromType<Strings>(key);
		}

		public Task DisplayDefaultValidationError(Reply.Forms.BaseValidationResult validation)
		{
			// The three literals are keys passed along with the Strings type, like the keys
			// Resource takes.
			return DisplayError<Strings>("lbl_requiredfield_title", "lbl_requiredfield_message", "lbl_dialog_error_confirm");
		}

	}
}
