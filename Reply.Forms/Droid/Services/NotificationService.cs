/*
 * All state lives in static fields, so every instance shares one pending registration, one queue,
 * one callback and one started flag. Register starts the C2DM register service and returns a task
 * that stays incomplete until one of the static callbacks completes it. Notifications added before
 * Start wait in the queue, and after Start each AddNotification drains it at once. Delivery also
 * needs Init, since Flush stops while no callback is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Reply.Forms.Models;
using Reply.Forms.Services;

[assembly: Xamarin.Forms.Dependency(typeof(Reply.Forms.Droid.Services.NotificationService))]
namespace Reply.Forms.Droid.Services
{
    /// <summary>
    /// Push notifications: Register asks the push service for a registration, whose answer comes back
    /// through the app's receiver to RegisteredForRemoteNotifications or
    /// FailedToRegisterForRemoteNotifications. Notifications are kept until Start, then each goes to
    /// the callback set by Init.
    /// </summary>
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// Each Register replaces this, so a task returned by an earlier Register is no longer
        /// reachable by the callbacks.
        /// </summary>
        private static TaskCompletionSource<NotificationsRegistrationResult> registration;
        private static readonly Queue<Notification> pending = new Queue<Notification>();
        private static Action<Notification> received;
        private static bool started;

        public Task<NotificationsRegistrationResult> Register(string apiID)
        {
            registration = new TaskCompletionSource<NotificationsRegistrationResult>();
            var intent = new Intent("com.google.android.c2dm.intent.REGISTER");
            intent.PutExtra("app", Android.App.Application.Context.PackageName);
            intent.PutExtra("sender", apiID);
            Android.App.Application.Context.StartService(intent);
            return registration.Task;
        }

        public static void RegisteredForRemoteNotifications(string token)
        {
            // The null check covers an answer arriving before any Register, and TrySetResult
            // ignores a second answer for the same task.
            registration?.TrySetResult(new NotificationsRegistrationResult { Token = token });
        }

        public static void FailedToRegisterForRemoteNotifications(string error)
        {
            // Failure completes the task normally with Error set instead of faulting it, so
            // callers check Error.
            registration?.TrySetResult(new NotificationsRegistrationResult { Error = error });
        }

        public void Init(Action<Notification> notificationReceivedCallback)
        {
            received = notificationReceivedCallback;
        }

        public void Start()
        {
            started = true;
            Flush();
        }

        public void AddNotification(Notification notification)
        {
            lock (pending)
            {
                pending.Enqueue(notification);
            }
            // Read outside the lock; before Start the notification only waits in the queue.
            if (started)
            {
                Flush();
            }
        }

        /// <summary>
        /// Hands the kept notifications to the callback.
        /// </summary>
        public void Flush()
        {
            lock (pending)
            {
                // Leaves items queued while no callback is set; the callback runs inside the lock.
                while (pending.Count > 0 && received != null)
                {
                    received(pending.Dequeue());
                }
            }
        }
    }
}
