/*
 * Shows local notifications now or schedules them through AlarmManager. Scheduled alarms deliver a
 * broadcast to AlarmHandler, which passes the title and message extras to the static Instance to
 * display. Initialize registers the channel and sets Instance. Show needs the NotificationManager
 * that channel setup fetches. The pendingIntentId counter serves as the request code for both
 * scheduled and immediate intents. For scheduled ones it is also the returned id and the intent
 * action, and CancelAllNotifications rebuilds the matching intent from that id.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using NordeTor.BL.Helpers;
using NordeTor.UI.Droid.Services;
using NordeTor.UI.EventArguments;
using NordeTor.UI.Interfaces;
using System;
using System.Collections.Generic;
using Java.Util.Concurrent;
using Android.Graphics;
using Android.OS;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// Runs when a scheduled alarm fires. It uses the static Instance, so Initialize must have run
    /// in the current process.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Label = "Local Notifications Broadcast Receiver")]
    public class AlarmHandler : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // Broadcasts without extras are ignored.
            if (intent?.Extras != null)
            {
                var title = intent.GetStringExtra(AndroidNotificationManager.TitleKey);
                var message = intent.GetStringExtra(AndroidNotificationManager.MessageKey);
                AndroidNotificationManager.Instance.Show(title, message);
            }
        }
    }

    public class AndroidNotificationManager : INotificationManager
    {
        #region Fields

        const string channelId = "default";
        const string channelName = "Default";
        const string channelDescription = "The default channel for notifications.";

        public const string TitleKey = "title";
        public const string MessageKey = "message";

        /// <summary>
        /// channelInitialized lets SendNotification create the channel on demand. messageId gives
        /// each shown notification its own id. pendingIntentId advances on every scheduled or shown
        /// notification.
        /// </summary>
        bool channelInitialized = false;
        int messageId = 0;
        int pendingIntentId = 0;

        NotificationManager manager;

        #endregion
        public event EventHandler NotificationReceived;
        public static AndroidNotificationManager Instance { get; private set; }

        /// <summary>
        /// Creates the channel and publishes this object as the Instance that AlarmHandler uses.
        /// </summary>
        public void Initialize()
        {
            CreateNotificationChannel();
            Instance = this;
        }

        public int SendNotification(string title, string message, DateTime? notifyTime = null, bool isRepeats = false)
        {
            // This local variable hides the messageId field. It holds the request code this call
            // will use, which is also the returned id. For example, with pendingIntentId at 0 a
            // scheduled call uses action "0" and request code 0 and returns 0, and the counter
            // becomes 1.
            int messageId = pendingIntentId;
            if (!channelInitialized)
            {
                CreateNotificationChannel();
            }
            if (notifyTime != null)
            {
                Intent intent = new Intent(Application.Context, typeof(AlarmHandler));
                intent.PutExtra(TitleKey, title);
                intent.PutExtra(MessageKey, message);
                // Android ignores extras when it matches intents, so the action, set to the id,
                // keeps each scheduled intent distinct and lets it be found again for cancelling.
                intent.SetAction($"{messageId}");

                // CancelCurrent drops any existing pending intent with the same request code and
                // intent before the new one is created.
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(Application.Context, pendingIntentId++, intent, PendingIntentFlags.CancelCurrent);
                long triggerTime = GetNotifyTime(notifyTime.Value);
                AlarmManager alarmManager = Application.Context.GetSystemService(Context.AlarmService) as AlarmManager;
                if (!isRepeats)
                {
                    alarmManager.Set(AlarmType.RtcWakeup, triggerTime, pendingIntent);
                }
                else
                {
                    // RtcWakeup fires at wall-clock time and wakes the device. Repeats happen
                    // every day, an interval of 86,400,000 ms.
                    alarmManager.SetRepeating(AlarmType.RtcWakeup, triggerTime, TimeUnit.Days.ToMillis(1), pendingIntent);
                }
            }
            else
            {
                // Without a time the notification is shown at once. The returned id then matches
                // no alarm.
                Show(title, message);
            }
            return messageId;
        }

        public void ReceiveNotification(string title, string message)
        {
            var args = new NotificationEventArgs()
            {
                Title = title,
                Message = message,
            };
            NotificationReceived?.Invoke(null, args);
        }

        public void Show(string title, string message)
        {
            // Tapping the notification relaunches the app with the title and message as extras.
            Intent intent = Application.Context.PackageManager.GetLaunchIntentForPackage(Application.Context.PackageName);
            intent.PutExtra(TitleKey, title);
            intent.PutExtra(MessageKey, message);

            // UpdateCurrent replaces the extras of a matching existing pending intent. The counter
            // gives each notification its own request code.
            PendingIntent pendingIntent = PendingIntent.GetActivity(Application.Context, pendingIntentId++, intent, PendingIntentFlags.UpdateCurrent);

            NotificationCompat.Builder builder = new NotificationCompat.Builder(Application.Context, channelId)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetSmallIcon(Resource.Drawable.ic_notification)
                .SetLargeIcon(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.ic_launcher_large_itx))
                .SetDefaults(NotificationCompat.DefaultSound | NotificationCompat.DefaultVibrate);

            Notification notification = builder.Build();
            // The id advances on every call, so a new notification never replaces an earlier one.
            manager.Notify(messageId++, notification);
        }

        void CreateNotificationChannel()
        {
            manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

            // Notification channels exist only from API 26. On older versions only the manager is
            // fetched.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                Java.Lang.String name = new Java.Lang.String(channelName);
                NotificationChannel channel = new NotificationChannel(channelId, name, NotificationImportance.Default)
                {
                    Description = channelDescription
                };
                manager.CreateNotificationChannel(channel);
            }

            channelInitialized = true;
        }

        //Converting DateTime to milliseconds passed from Jan 1, 1970 in UTC
        private long GetNotifyTime(DateTime notifyTime)
        {
            // Local or Unspecified times are converted from the local time zone. Utc times are
            // left as they are.
            DateTime utcTime = TimeZoneInfo.ConvertTimeToUtc(notifyTime);
            // The number of seconds from DateTime.MinValue to the Unix epoch. Subtracting it turns
            // ticks counted from MinValue into ticks counted from the epoch.
            double epochDiff = (new DateTime(1970, 1, 1) - DateTime.MinValue).TotalSeconds;
            // Dividing by TicksPerMillisecond gives epoch milliseconds. For example, one second
            // after the epoch in UTC gives 1000.
            long utcAlarmTimeInMillis = utcTime.AddSeconds(-epochDiff).Ticks / TimeSpan.TicksPerMillisecond;
            return utcAlarmTimeInMillis;
        }

        /// <summary>
        /// Each id is rebuilt as the same component, action and request code that SendNotification
        /// used. AlarmManager cancels any alarm whose intent matches.
        /// </summary>
        public void CancelAllNotifications(List<int> notificationIdList)
        {
            foreach (int id in notificationIdList)
            {
                Intent intent = new Intent(Application.Context, typeof(AlarmHandler)).SetAction($"{id}");
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(Application.Context, id, intent, PendingIntentFlags.CancelCurrent);

                AlarmManager alarmManager = Application.Context.GetSystemService(Context.AlarmService) as AlarmManager;
                alarmManager.Cancel(pendingIntent);
            }
        }
    }
}
