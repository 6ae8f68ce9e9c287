/*
 * Turns a title and message into a stored notification of one of three types, and reads or removes
 * notifications through DataContext.Notifications. Each create method builds a Notification with a
 * new GUID string as its ID, sets its type constant and receive time, adds it to the store, and
 * wraps the value AddAsync returns in a BusinessResult. Exceptions from the store are not caught
 * here, so they reach the caller through the returned task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Data;
using MyTravelApp.Models;

namespace MyTravelApp.Business
{
    /// <summary>
    /// Notifications business.
    /// </summary>
    public class NotificationBusiness : BusinessBase
    {
        /// <summary>
        /// Gets the notifications.
        /// </summary>
        /// <returns>The notifications.</returns>
        public async Task<BusinessResult<List<Models.Notification>>> GetNotifications()
        {
            // Nothing is awaited, so the whole list is read synchronously and the returned task is
            // already finished when the method returns.
            return new BusinessResult<List<Notification>>(DataContext.Notifications.ToList());
        }

        /// <summary>
        /// Creates the assistance dossier notification.
        /// </summary>
        /// <returns>The assistance dossier notification.</returns>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        public async Task<BusinessResult<Notification>> CreateAssistanceDossierNotification(string title, string message)
        {
            // A fresh GUID gives each notification its own ID, even when two have the same title
            // and message; Received is stamped with local time.
            var notification = new Models.Notification()
            {
                ID = Guid.NewGuid().ToString(),
                NotificationTypeID = NotificationType.DOSSIER,
                Title = title,
                Message = message,
                Received = DateTime.Now
            };

            // The result holds the value that AddAsync returns, rather than the local notification
            // object.
            return new BusinessResult<Notification>
                (await DataContext.Notifications.AddAsync(notification));
        }

        /// <summary>
        /// Creates the CommercialInfo notification.
        /// </summary>
        /// <returns>The commercial info notification.</returns>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        /// <param name="received">Data ricezione</param>
        public async Task<BusinessResult<Notification>> CreateCommercialInfoNotification(string title, string message, DateTime? received = null)
        {
            // A null received falls back to the current local time; a supplied value, such as a
            // date sent with the message, is kept as given.
            var notification = new Models.Notification()
            {
                ID = Guid.NewGuid().ToString(),
                NotificationTypeID = NotificationType.COMMERCIAL_INFO,
                Title = title,
                Message = message,
                Received = received.HasValue ? received.GetValueOrDefault() : DateTime.Now
            };

            return new BusinessResult<Notification>
                (await DataContext.Notifications.AddAsync(notification));
        }

        /// <summary>
        /// Creates the expire document notification.
        /// </summary>
        /// <returns>The expire document notification.</returns>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        public async Task<BusinessResult<Notification>> CreateExpireDocumentNotification(string title, string message)
        {
            var notification = new Models.Notification()
            {
                ID = Guid.NewGuid().ToString(),
                NotificationTypeID = NotificationType.EXPIRE_DOCUMENT,
                Title = title,
                Message = message,
                Received = DateTime.Now
            };

            return new BusinessResult<Notification>
                (await DataContext.Notifications.AddAsync(notification));
        }


        /// <summary>
        /// Unlike the other methods, this returns the value from DeleteAsync directly, with no
        /// BusinessResult around it.
        /// </summary>
        public async Task<Notification> RemoveNotification(Notification notification)
        {
            return await DataContext.Notifications.DeleteAsync(notification);
        }

    }
}
