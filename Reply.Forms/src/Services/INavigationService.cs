/*
 * Abstraction for hiding or showing the navigation of a Xamarin.Forms page.
 */
using Xamarin.Forms;

namespace Reply.Forms.Services
{
    public interface INavigationService
    {

        void HideNavigation(Page page);

        void ShowNavigation(Page page);
    }
}
