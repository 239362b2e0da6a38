using System;
using System.Collections.Generic;

namespace NordeTor.UI.Interfaces
{
    /// <summary>
    /// Local notifications: shown now or scheduled for a time (daily when repeating), and cancelled by
    /// the ids that SendNotification returned.
    /// </summary>
    public interface INotificationManager
    {
        event EventHandler NotificationReceived;
        void Initialize();
        int SendNotification(string title, string message, DateTime? notifyTime = null, bool isRepeats = false);
        void ReceiveNotification(string title, string message);
        void CancelAllNotifications(List<int> notificationIdList);
    }
}
