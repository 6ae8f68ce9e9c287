using System;
using System.IO;

namespace MyTravelApp.Tests
{
	// The phone stand-in's platform and services, once for the run; the app's data go in a fresh folder.
	public static class FormsInit
	{
		static bool done;

		public static void Init()
		{
			if (done)
				return;
			done = true;
			PhoneHost.Phone.Init(Path.Combine(Path.GetTempPath(), "mytravel-tests-" + Environment.ProcessId + "-" + Guid.NewGuid().ToString("N")));
			Xamarin.Forms.Forms.Init(Android.App.Application.Context, null);
		}
	}

	// Names the app's strings, embedded in this assembly under this type's name.
	class Strings { }
}
