using System;
using System.Reflection;
using Reply.Forms.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MyTravelApp.Tests
{
	// Test-side stand-in for Xamarin.Forms' platform: main-thread work runs at once, the platform
	// answers defaults, system resources are empty and the locale is the neutral one.
	public static class FormsInit
	{
		static bool done;

		public static void Init()
		{
			if (done)
				return;
			done = true;
			Device.PlatformServices = DispatchProxy.Create<IPlatformServices, Platform>();
			DependencyService.Register<ISystemResourcesProvider, SystemResources>();
			DependencyService.Register<ILocaleService, Locale>();
		}

		public class Platform : DispatchProxy
		{
			protected override object Invoke(MethodInfo method, object[] args)
			{
				switch (method.Name)
				{
					case "BeginInvokeOnMainThread": ((Action)args[0])(); return null;
					case "GetAssemblies": return AppDomain.CurrentDomain.GetAssemblies();
					case "get_RuntimePlatform": return Device.Android;
				}
				return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
			}
		}

		public class SystemResources : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		public class Locale : ILocaleService
		{
			public string GetCurrent() => "";
		}
	}

	// Names the app's strings, embedded in this assembly under this type's name.
	class Strings { }
}
