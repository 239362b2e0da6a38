using System;

namespace NordeTor.UI.EventArguments
{
    /// <summary>A local notification that reached the app.</summary>
    public class NotificationEventArgs : EventArgs
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
