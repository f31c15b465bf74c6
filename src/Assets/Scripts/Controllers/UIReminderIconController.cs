/*
 * Shows or hides a single badge object according to notificationType, by reading the matching
 * Can... property of ReminderNotificationController. It refreshes when a world finishes loading,
 * when the optional menu screen starts its show animation, on enable, and every frame when
 * checkUpdate is set. activedIcon caches the last applied state, so SetActive is called only when
 * that state changes.
 */
using UnityEngine;

public class UIReminderIconController : MonoBehaviour
{
    /// <summary>
    /// Starts true, so the first refresh calls SetActive only when it has to hide the icon.
    /// </summary>
    private bool activedIcon = true;
    public ReminderNotificationType notificationType;
    public GameObject notificationIcon;
    public bool checkUpdate;
    public MenuScreen menuScreenTrigger;

    private void Awake()
    {
        // A static event, so this subscription does not depend on the GameDataManager instance
        // existing yet.
        GameDataManager.OnEndLoadingWorld += UpdateUI;
        if (menuScreenTrigger != null)
        {
            menuScreenTrigger.OnStartShowAnimation += UpdateUI;
        }
    }

    private void Update()
    {
        // Per-frame polling is opt-in because every refresh evaluates several controller
        // properties.
        if(checkUpdate)
        {
            UpdateUI();
        }
    }

    public void UpdateUI()
    {
        // Nothing is shown until the world data has finished loading.
        if (Singleton<GameDataManager>.Instance.LoadedWorldData && CanShowNotification)
        {
            if (!activedIcon)
            {
                notificationIcon.SetActive(true);
                activedIcon = true;
            }
        }
        else if (activedIcon)
        {
            notificationIcon.SetActive(false);
            activedIcon = false;
        }
    }

    private bool CanShowNotification
    {
        get
        {
            bool result = false;
            // Any type not listed here leaves result false, so the icon is hidden.
            switch (notificationType)
            {
                case ReminderNotificationType.BatchArrived:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowBatchArrivedNotification;
                    break;
                case ReminderNotificationType.FishermanNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowFishermanHookedNotification;
                    break;
                case ReminderNotificationType.PendingPuzzleNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowPuzzleNotification;
                    break;
                case ReminderNotificationType.PendingToyNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowToyPendingNotification;
                    break;
                case ReminderNotificationType.PendingMissionsNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowMissionPendingNotification;
                    break;
                case ReminderNotificationType.RouletteNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanUseFreeRoulette;
                    break;
                case ReminderNotificationType.AccelerateBatchNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowAccelerateBatchNotification;
                    break;
                // The combined menu badge covers six conditions but leaves out batch acceleration.
                case ReminderNotificationType.AllMenuNotification:
                    result = Singleton<ReminderNotificationController>.Instance.CanShowBatchArrivedNotification ||
                        Singleton<ReminderNotificationController>.Instance.CanShowFishermanHookedNotification ||
                        Singleton<ReminderNotificationController>.Instance.CanShowPuzzleNotification ||
                        Singleton<ReminderNotificationController>.Instance.CanShowToyPendingNotification ||
                        Singleton<ReminderNotificationController>.Instance.CanShowMissionPendingNotification ||
                        Singleton<ReminderNotificationController>.Instance.CanUseFreeRoulette;
                    break;
            }
            return result;
        }
    }

    private void OnEnable()
    {
        UpdateUI();
    }
}
