/*
 * Forwards Dial to the platform IDialerService that Xamarin.Forms DependencyService resolves once
 * per instance.
 */
using Xamarin.Forms;

namespace Reply.Forms.Services {
    public class DialerService : IDialerService {
        private IDialerService platformService;
        public DialerService() {
            platformService = DependencyService.Get<IDialerService>();
        }
        public void Dial(string number) {
            platformService.Dial(number);
        }
    }
}
