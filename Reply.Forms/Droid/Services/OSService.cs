/*
 * Android implementation of IOSService, registered with the Xamarin.Forms DependencyService. It
 * reports the platform, builds paths in the app's private files folder, reads the device ID and
 * line number from TelephonyManager and ends the app by killing its own process. It keeps no state
 * between calls, and the navigation bar colour setters do nothing.
 */
using System.IO;
using Android.App;
using Android.Content;
using Android.Telephony;
using Reply.Forms.Models;
using Reply.Forms.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.OSService))]
namespace Reply.Forms.Droid.Services
{
    public class OSService : IOSService
    {
        public OS GetOS()
        {
            return new OS { Type = OS.Types.Android };
        }

        /// <summary>
        /// The app's own files folder.
        /// </summary>
        public string GetDocumentsPath(string fileName)
        {
            // For fileName "notes.db" this gives that name inside the files folder; a rooted
            // fileName would replace the folder in Path.Combine.
            return Path.Combine(Application.Context.FilesDir.AbsolutePath, fileName);
        }

        /// <summary>
        /// On Android the bar takes its colours from the navigation page.
        /// </summary>
        public void SetNavigationBarBackgroundColor(Xamarin.Forms.Color c)
        {
        }

        public void SetNavigationBarForegroundColor(Xamarin.Forms.Color c)
        {
        }

        public string GetImei()
        {
            return ((TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService)).DeviceId;
        }

        public string GetPhoneNumber()
        {
            // Android may return null or an empty string when the SIM does not expose its number.
            return ((TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService)).Line1Number;
        }

        public void Exit()
        {
            // Ends the process at once, so no further activity lifecycle callbacks run.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
    }
}
