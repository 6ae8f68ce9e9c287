/*
 * Gives shared code platform details and actions by forwarding each call to the IOSService
 * resolved from DependencyService. These are the OS type, a documents file path, navigation bar
 * colours, device identifiers and exit.
 */
using Reply.Forms.Models;
using Xamarin.Forms;

namespace Reply.Forms.Services
{
    public class OSService : IOSService {
        private IOSService _platformService;
		public OSService()       
        {
            _platformService = DependencyService.Get<IOSService>();
        }
		/// <summary>
		/// The returned model's Type distinguishes iOS, Android and WinPhone.
		/// </summary>
		public OS GetOS() {
			return _platformService.GetOS();
		}
        /// <summary>
        /// The path is built entirely by the platform from fileName, with no combining here.
        /// </summary>
        public string GetDocumentsPath(string fileName)
        {
            return _platformService.GetDocumentsPath(fileName);
        }
        /// <summary>
        /// Neither colour setter stores the colour, so this class keeps no state between calls.
        /// </summary>
        public void SetNavigationBarBackgroundColor(Color c)
        {
            _platformService.SetNavigationBarBackgroundColor(c);
        }
        public void SetNavigationBarForegroundColor(Color c)
        {
            _platformService.SetNavigationBarForegroundColor(c);
        }
        /// <summary>
        /// Both identifier strings come straight from the platform, unchanged.
        /// </summary>
        public string GetImei()
        {
            return _platformService.GetImei();
        }
        public string GetPhoneNumber()
        {
            return _platformService.GetPhoneNumber();
        }

        /// <summary>
        /// Forwards to the platform service, which closes the app.
        /// </summary>
        public void Exit()
        {
            _platformService.Exit();
        }
    }
}
