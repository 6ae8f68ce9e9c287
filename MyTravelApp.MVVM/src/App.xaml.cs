/*
 * Chooses and builds the app's first page at startup. It registers the main page view type
 * according to configuration flags, and installs that container as the global resolver only if
 * none is set yet. It then initialises the UI library with a theme and waits on a privacy lookup
 * to pick the privacy conditions page or the resolved main page.
 */
using System;
using Reply.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MyTravelApp.Business;
using MyTravelApp.MVVM.Pages.User;

namespace MyTravelApp.MVVM
{
	public class App : Application
	{
		public App()
		{
		    XLabs.Ioc.SimpleContainer simpleContainer=new XLabs.Ioc.SimpleContainer();
			// B2B is checked first, so it takes precedence when both flags are true.
			if (Models.Configuration.Get().IsB2B)
            {
                simpleContainer.Register<MyTravelApp.MVVM.Pages.Main.MainPageView, MyTravelApp.MVVM.Pages.Main.MainPageAppView>();
            }
            else if (Models.Configuration.Get().IsB2C)    
            {
                simpleContainer.Register<MyTravelApp.MVVM.Pages.Main.MainPageView, MyTravelApp.MVVM.Pages.Main.MainPageAssistanceView>();
            }
            // If a resolver is already set, it is kept, and this container's registration goes
            // unused.
            if (!XLabs.Ioc.Resolver.IsSet)
            {
                XLabs.Ioc.Resolver.SetResolver(simpleContainer.GetResolver());
            }

		    ReplyForms.Init(new Themes.ElmeliaItalyTheme());
            // Task.Result blocks the constructor until the privacy lookup finishes. A null inner
            // Result shows the privacy conditions page instead of the main page.
            var checkPrivacy = new UserBusiness().GetPrivacy().Result;
		    if (checkPrivacy.Result == null)
		    {
		        var privacyCondition = new PrivacyConditionView();
		        privacyCondition.BindingContext = new PrivacyConditionViewModel(privacyCondition);
                MainPage = new MyTravelNavigationPage(privacyCondition);
		    }
		    else
		    {
		        // If resolving or building the main page throws, the error is thrown on.
		        try
		        {
		            var mainPage = XLabs.Ioc.Resolver.Resolve<Pages.Main.MainPageView>();
		            mainPage.BindingContext = new Pages.Main.MainPageViewModel(mainPage);
                    MainPage = new MyTravelNavigationPage(mainPage);
		        }
		        catch (Exception e)
		        {
		            e.ToString();
		            throw;
		        }
		    }
		}
    }
}
