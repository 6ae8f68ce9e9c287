/*
 * Places a phone call: Dial builds a call intent for the number and starts it from the application
 * context.
 */
using Android.App;
using Android.Content;
using Reply.Forms.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.DialerService))]
namespace Reply.Forms.Droid.Services
{
    public class DialerService : IDialerService
    {
        public void Dial(string number)
        {
            var intent = new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:" + number));
            // Needed because the application context is not an activity and has no task of its
            // own.
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
