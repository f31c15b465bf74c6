/*
 * Schedules device local notifications while the app is in the background and clears them while it
 * is in the foreground. Start asks for alert, badge and sound permission and cancels anything
 * pending. Pausing schedules the fisherman, batch and waiting-pingus reminders, and resuming
 * cancels them all again. Each reminder is built by CreateNotification with a delay in seconds
 * from now, and it is only scheduled when the game state it reports on holds at that moment.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using System;

public class LocalNotificationsController : MonoBehaviour
{
    public static LocalNotificationsController instance;
    public int pingusleftNotificationTime = 180;

    private string firstNotificationID = "";//4 horas
    private string secondNotificationID = "";//10 horas
    private string thirdNotificationID = "";//24 horas
    private string fourthNotificationID = "";//3 dias
    private string fifthNotificationID = "";//7 dias
    private string lootboxNotificationID = "";
    private string testNotificationID = "";
    private string sixthNotificationID = "";//24 horas o 30 minutos despues de completar la ultima search
    private string seventhNotificationID = "";//1 hora despues de cerrar el juego
    
    // Nuevas notificaciones
    #region 
    private const int testTime = 30; //30 segundos
    /// <summary>
    /// These constants are seconds, the unit CreateNotification adds to the current time; for
    /// example, 14400 is 4 × 3600.
    /// </summary>
    private const int firstNotificationTime = 14400; //4 horas
    private const int secondNotificationTime = 36000; //10 horas
    private const int thirdNotificationTime = 86400; //24 horas
    private const int fourthNotificationTime = 259200; //3 dias
    private const int fifthNotificationTime = 604800; // 7 dias

    private const int sixthNotificationTime = 1800; //30 minutos
    private const int seventhNotificationTime = 3600; //1 hora
    #endregion

    void Awake()
    {
        instance = this;
    }

    void Start()
    { 
        RequestPermissions();
        CancelLocalNotifications();
    }

    /// <summary>
    /// Handlers are attached while the controller is enabled and detached in OnDisable, so a
    /// disabled or destroyed controller is not called. Both handlers only log the alert body.
    /// </summary>
    private void OnEnable()
    {
        // Register for events.
        NotificationService.DidLaunchWithLocalNotificationEvent += HandleDidLaunchWithLocalNotification;
        NotificationService.DidReceiveLocalNotificationEvent    += HandleDidReceiveLocalNotificationEvent;
    }

    private void OnDisable()
    {
        // Un-register from events.
        NotificationService.DidLaunchWithLocalNotificationEvent -= HandleDidLaunchWithLocalNotification;
        NotificationService.DidReceiveLocalNotificationEvent    -= HandleDidReceiveLocalNotificationEvent;
    }

    private void HandleDidLaunchWithLocalNotification(CrossPlatformNotification _notification)
    {
        Debug.Log("*******DID LAUNCH WITH LOCAL NOTIFICATION EVENT: " + _notification.AlertBody);
    }

    private void HandleDidReceiveLocalNotificationEvent(CrossPlatformNotification _notification)
    {
        Debug.Log("*******DID RECEIVE LOCAL NOTIFICATION EVENT: " + _notification.AlertBody);
    }

    /// <summary>
    /// Builds a notification that fires _fireAfterSec seconds after the current local time, with
    /// the given repeat interval. It sets the same badge count on iOS and Android, and a fixed
    /// Android title and ticker.
    /// </summary>
    private CrossPlatformNotification CreateNotification (long _fireAfterSec, eNotificationRepeatInterval _repeatInterval, string notificationDescription, int badgeCount)
    {
        Debug.Log(" ---- --- CreateNotification IN --- ----");
        CrossPlatformNotification.iOSSpecificProperties    _iOSProperties = new CrossPlatformNotification.iOSSpecificProperties();
        _iOSProperties.HasAction    = true;
        _iOSProperties.BadgeCount = badgeCount;

        CrossPlatformNotification.AndroidSpecificProperties _androidProperties = new CrossPlatformNotification.AndroidSpecificProperties ();
        _androidProperties.ContentTitle   = "Pingo Park";
        _androidProperties.TickerText     = "Pingo Park";
        _androidProperties.BadgeCount     = badgeCount;

        CrossPlatformNotification _notification = new CrossPlatformNotification ();
        _notification.AlertBody         = notificationDescription;
        _notification.FireDate          = DateTime.Now.AddSeconds(_fireAfterSec);
        _notification.RepeatInterval    = _repeatInterval;
        _notification.iOSProperties     = _iOSProperties;
        _notification.AndroidProperties = _androidProperties;

        Debug.Log(" ---- --- CreateNotification OUT --- ----");
        return _notification;
    }

    private void SetUpLocalNotifications()
    {

        Debug.Log(" ---- --- SetUpLocalNotifications A --- ----"); 
        SetFishermanNotifications();
        SetMotorScooterNotification();
        SetPingusLeftNotification();
    }

    private void CancelLocalNotifications()
    {
        CancelNotifications();
    }
   
    public void SetMotorScooterNotification()
    {
        // The spawn time is truncated to whole seconds, so 12.7 becomes 12. Zero or less means no
        // arrival is pending, and nothing is scheduled.
        int spawnTime = (int)Singleton<BatchController>.Instance.CurrentSpawnTime;

        if (spawnTime > 0)
        {
            // This is only announced when the current batch is empty. A non-empty batch is covered
            // by SetPingusLeftNotification instead, so at most one of the two is scheduled.
            if (Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
            {
                CrossPlatformNotification _presetLocalNotification = CreateNotification (spawnTime, eNotificationRepeatInterval.NONE,"Your batch has arrived!", 1);
                NPBinding.NotificationService.ScheduleLocalNotification (_presetLocalNotification);
            }
        }
    }

    public void SetFishermanNotifications()
    {
        // Uses the fisherman reward's remaining time, truncated to whole seconds. A timer at zero
        // or below schedules nothing.
        int fisherTime = (int)FishermanController.instance.FishermanInfoReward.remainingTime;
        if (fisherTime > 0)
        {
            CrossPlatformNotification _presetLocalNotification = CreateNotification (fisherTime, eNotificationRepeatInterval.NONE,"The fisherman has caught something!", 1);
            NPBinding.NotificationService.ScheduleLocalNotification (_presetLocalNotification);
        }
    }

    public void SetPingusLeftNotification()
    {
        // Fires pingusleftNotificationTime seconds after pausing, which is 180 by default, or
        // three minutes.
        if (!Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
        {
            CrossPlatformNotification _presetLocalNotification = CreateNotification (pingusleftNotificationTime, eNotificationRepeatInterval.NONE,"You have pingus waiting to have fun!", 1);
            NPBinding.NotificationService.ScheduleLocalNotification (_presetLocalNotification);
        }
    }

    /// <summary>
    /// Pausing means going to the background, so the reminders are set. Resuming cancels them so
    /// none fire while the game is being played.
    /// </summary>
    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
        {
            SetUpLocalNotifications();
        }
        else
        {
            CancelLocalNotifications();
        }
    }

    /// <summary>
    /// Cancels first so that only the reminders computed from the state at quit remain scheduled.
    /// </summary>
    void OnApplicationQuit()
    {
        CancelLocalNotifications();
        SetUpLocalNotifications();
    }

    public void RequestPermissions()
    {
        NotificationType    _notificationTypes = NotificationType.Alert | NotificationType.Badge | NotificationType.Sound;
        NPBinding.NotificationService.RegisterNotificationTypes (_notificationTypes);
    }

    /// <summary>
    /// Clears notifications already delivered and cancels every scheduled local notification, not
    /// only those set by this class.
    /// </summary>
    public void CancelNotifications()
    {
        // Cancel all the notifications in the buffer
        NPBinding.NotificationService.ClearNotifications();
        NPBinding.NotificationService.CancelAllLocalNotification();
    }

    /// <summary>
    /// Writes the rate prompt's title and button texts into the plugin's shared settings, then
    /// requests the prompt right away.
    /// </summary>
    public void ShowRateNotification()
    {
        NPSettings.Utility.RateMyApp.Title = "Rate Pingo Park";
        NPSettings.Utility.RateMyApp.Message = "If you like the game, rate us!";
        NPSettings.Utility.RateMyApp.RateItButtonText = "Rate me!";
        NPSettings.Utility.RateMyApp.RemindMeLaterButtonText = "Later";
        NPSettings.Utility.RateMyApp.DontAskButtonText = "No";
        NPBinding.Utility.RateMyApp.AskForReviewNow();
    }

}
