/*
 * A page view model that only hands its page to MyTravelViewModel and adds no state or behaviour.
 */
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.SupportHistory
{
    public class SupportHistoryPageViewModel : MyTravelViewModel
    {
        public SupportHistoryPageViewModel(Page page) : base(page)
        {
        }
    }
}
