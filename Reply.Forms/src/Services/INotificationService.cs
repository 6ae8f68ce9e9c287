/*
 * Contract for notifications: asynchronous registration by API id, a callback for received
 * notifications set through Init, and members to start, add and flush.
 */
using Reply.Forms.Models;
using System;
using System.Threading.Tasks;

namespace Reply.Forms.Services
{
    public interface INotificationService
    {

        Task<NotificationsRegistrationResult> Register(String apiID);

        void Init(Action<Notification> notificationReceivedCallback);

        void Start();

        void AddNotification(Notification notification);

        void Flush();
    }
}
