/*
 * Defines a view model for the operations center page that adds nothing to its base and only
 * passes the page to it.
 */
using MyTravelApp.Business;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.MVVM.Pages.PrivateArea.Menu;
using Reply.Forms;
using Reply.Forms.Models;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.OperationsCenter
{
    public class OperationsCenterViewModel: MyTravelViewModel
    {
        public OperationsCenterViewModel(Page page)
            : base(page)
        {

        }
    }
}
