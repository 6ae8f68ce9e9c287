/*
 * Shows or hides a page's navigation bar. iOS uses a platform INavigationService. Every other
 * platform uses CrossNavigationService, which sets the NavigationPage HasNavigationBar attached
 * property.
 */
using Xamarin.Forms;

namespace Reply.Forms.Services
{
    public class NavigationService : INavigationService
    {
        private INavigationService _platformService;

        public NavigationService()
        {
			// The implementation is picked once from Device.OS and kept for this instance's
			// lifetime.
			if (Device.OS == TargetPlatform.iOS) {
				_platformService = DependencyService.Get<INavigationService>();
			} else {
				_platformService = new CrossNavigationService ();
			}
        }

        public void HideNavigation(Page page){
            _platformService.HideNavigation(page);
        }
        public void ShowNavigation(Page page){
            _platformService.ShowNavigation(page);
        }
    }

    public class CrossNavigationService : INavigationService 
    {
        /// <summary>
        /// Empty, and NavigationService never calls it.
        /// </summary>
        public void SetNavigationTint(Color color)
        {
        }
        public void HideNavigation(Page page)
        {
			// The attached property only has an effect while the page sits inside a
			// NavigationPage.
			NavigationPage.SetHasNavigationBar(page,false);
        }
        public void ShowNavigation(Page page)
        {
			NavigationPage.SetHasNavigationBar(page, true);
        }
    }
}
