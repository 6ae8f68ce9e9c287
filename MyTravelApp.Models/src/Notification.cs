/*
 * Extends the shared Notification base with a string ID key, a read time, a priority and a type
 * for SQLite storage. Each constructor sets only the fields it receives, and Clone copies all
 * seven through the full constructor.
 */
using System;

using Reply.Forms.Models;

using SQLite.Net.Attributes;

using SQLiteNetExtensions.Attributes;

namespace MyTravelApp.Models
{
    public class Notification : Reply.Forms.Models.Notification
    {
        #region Constructors

        public Notification ()
        {
        }

        /// <summary>
        /// Leaves ID, Read, Priority and the type at their default values, so both ID and Read are
        /// null.
        /// </summary>
        public Notification (string title, string message, DateTime received)
        {
            Title = title;
            Message = message;
            Received = received;
        }

        public Notification (string id, string title, string message, DateTime received, DateTime? read, int priority, NotificationType typeId)
        {
            ID = id;
            Title = title;
            Message = message;
            Received = received;
            Read = read;
            Priority = priority;
            NotificationTypeID = typeId;
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Read is copied as the same nullable value, so a source with no read time gives a clone
        /// with none.
        /// </summary>
        public static Notification Clone (Notification notification)
        {
            return new Notification (notification.ID, notification.Title, notification.Message,
                                   notification.Received, notification.Read, notification.Priority, notification.NotificationTypeID);
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID.
        /// </summary>
        [PrimaryKey]
        public string ID { get; set; }

        /// <summary>
        /// Nullable, so a notification can have no read time at all.
        /// </summary>
        public DateTime? Read { get; set; }

        public int Priority { get; set; }
        #endregion

        #region Foreign key

        /// <summary>
        /// ID del Notification Type.
        /// </summary>
        public NotificationType NotificationTypeID { get; set; }
        #endregion
    }
}
