/*
 * Forwards notification registration, startup, added notifications, flushing and the receive
 * callback to one platform INotificationService shared by all instances.
 */
using Reply.Forms.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Reply.Forms.Services {
    public class NotificationService : INotificationService {
        private static INotificationService _platformService;
        public NotificationService() {
            // The static field is resolved only by the first constructor that finds it null. Later
            // instances reuse it, so every NotificationService reaches the same platform object.
            if (_platformService == null) {
                _platformService = DependencyService.Get<INotificationService>();
            }
        }
        public Task<NotificationsRegistrationResult> Register(string apiID) {
            return _platformService.Register(apiID);
        }
        public void Start() {
            _platformService.Start();
        }
        public void AddNotification(Notification notification) {
            _platformService.AddNotification(notification);
        }
        public void Flush() {
            _platformService.Flush();
        }
        /// <summary>
        /// The callback is handed to the platform unchanged. Its calls with a received Notification
        /// come from platform code.
        /// </summary>
        public void Init(Action<Notification> notificationReceivedCallback) {
            _platformService.Init(notificationReceivedCallback);
        }
    }
}
