/*
 * Platform contract for OS detection, documents file paths, navigation bar colors, device IMEI and
 * phone number, and exiting.
 */
using Reply.Forms.Models;
using Xamarin.Forms;

namespace Reply.Forms.Services
{
    public interface IOSService
    {
        OS GetOS();


        string GetDocumentsPath(string fileName);


        void SetNavigationBarBackgroundColor(Color c);


        void SetNavigationBarForegroundColor(Color c);


        string GetImei();


        string GetPhoneNumber();


        void Exit();
    }

}
