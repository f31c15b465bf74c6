// Stand-in for Cross Platform Native Plugins (VoxelBusters.NativePlugins, NPBinding, NPSettings): local notifications kept in a list, the rate-me prompt and sharing recorded.
using System;
using System.Collections.Generic;
using VoxelBusters.NativePlugins;

public static class NPBinding
{
    static NotificationService notificationService;
    static Utility utility;
    static Sharing sharing;

    public static NotificationService NotificationService
    {
        get { return notificationService ?? (notificationService = new NotificationService()); }
    }

    public static Utility Utility
    {
        get { return utility ?? (utility = new Utility()); }
    }

    public static Sharing Sharing
    {
        get { return sharing ?? (sharing = new Sharing()); }
    }
}

public static class NPSettings
{
    static UtilitySettings utility;

    public static UtilitySettings Utility
    {
        get { return utility ?? (utility = new UtilitySettings()); }
    }
}

namespace VoxelBusters.NativePlugins
{
    [Flags]
    public enum NotificationType { Badge = 1, Sound = 2, Alert = 4 }

    public enum eNotificationRepeatInterval { NONE }

    public class CrossPlatformNotification
    {
        public string AlertBody { get; set; }
        public DateTime FireDate { get; set; }
        public eNotificationRepeatInterval RepeatInterval { get; set; }
        public iOSSpecificProperties iOSProperties { get; set; }
        public AndroidSpecificProperties AndroidProperties { get; set; }

        public class iOSSpecificProperties
        {
            public bool HasAction { get; set; }
            public int BadgeCount { get; set; }
        }

        public class AndroidSpecificProperties
        {
            public string ContentTitle { get; set; }
            public string TickerText { get; set; }
            public int BadgeCount { get; set; }
        }
    }

    public class NotificationService
    {
        public delegate void ReceivedNotificationResponse(CrossPlatformNotification _notification);

        // Never raised: nothing is delivered on this machine.
        public static event ReceivedNotificationResponse DidLaunchWithLocalNotificationEvent
        {
            add { }
            remove { }
        }

        public static event ReceivedNotificationResponse DidReceiveLocalNotificationEvent
        {
            add { }
            remove { }
        }

        // The notifications scheduled and not cancelled.
        public static List<CrossPlatformNotification> ScheduledNotifications = new List<CrossPlatformNotification>();
        static int lastId;

        /// <summary>
        /// Nothing is registered here and the body is empty, while the plugin registers the given
        /// types with the platform.
        /// </summary>
        public void RegisterNotificationTypes(NotificationType _notificationTypes)
        {
        }

        /// <summary>
        /// The id is a running count ("1", "2", ...) that is not stored with the notification,
        /// while the plugin returns an id by which that one notification can later be cancelled.
        /// </summary>
        public string ScheduleLocalNotification(CrossPlatformNotification _notification)
        {
            string id = (++lastId).ToString();
            ScheduledNotifications.Add(_notification);
            return id;
        }

        public void CancelAllLocalNotification()
        {
            ScheduledNotifications.Clear();
        }

        // Clears the delivered notifications from the notification bar (none are delivered here).
        public void ClearNotifications()
        {
        }
    }

    public class RateMyAppSettings
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string RateItButtonText { get; set; }
        public string RemindMeLaterButtonText { get; set; }
        public string DontAskButtonText { get; set; }
    }

    public class UtilitySettings
    {
        public RateMyAppSettings RateMyApp { get; set; } = new RateMyAppSettings();
    }

    public class RateMyApp
    {
        public static int AskedCount;

        /// <summary>
        /// Only counts the call, while the plugin shows the rate-me dialog.
        /// </summary>
        public void AskForReviewNow()
        {
            AskedCount++;
        }
    }

    public class Utility
    {
        public RateMyApp RateMyApp { get; } = new RateMyApp();
    }

    public class Sharing
    {
        public static List<string> SharedMessages = new List<string>();

        public void ShareScreenShot(string message)
        {
            SharedMessages.Add(message);
        }
    }
}
