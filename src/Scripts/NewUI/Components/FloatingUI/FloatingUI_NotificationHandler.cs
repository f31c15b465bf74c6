/*
 * Bridges one reminder event to a floating alert button. It is configured by the serialized
 * buttonId and supports the batch, fisherman and roulette ids. Awake picks the matching pool key
 * and subscribes ShowNotification to the matching static ReminderNotificationController event.
 * Each firing either refreshes the existing button or creates one, and always shows "!!!". A click
 * on that button is routed to a camera room or a menu screen.
 */
using UnityEngine;

public class FloatingUI_NotificationHandler : MonoBehaviour
{
    public FloatingButtonId buttonId;

    string button_pool_key;
    private void Awake()
    {
        // Any other id subscribes to nothing and leaves button_pool_key null.
        switch (buttonId)
        {
            case FloatingButtonId.BatchNotification:
                button_pool_key = "floatingui_batch";
                ReminderNotificationController.ShowBatchArrivedNotification += ShowNotification;
                break;

            case FloatingButtonId.FishermanNotification:
                button_pool_key = "floatingui_fisherman";
                ReminderNotificationController.ShowFishermanHookedNotification += ShowNotification;
                break;

            case FloatingButtonId.RouletteNotification:
                button_pool_key = "floatingui_roulette";
                ReminderNotificationController.ShowRouletteNotification += ShowNotification;
                break;
        }
    }

    private void OnDestroy()
    {
        // Unsubscribes from all three events regardless of buttonId. Removing a handler that was
        // never added is a no-op for C# delegates.
        ReminderNotificationController.ShowBatchArrivedNotification -= ShowNotification;
        ReminderNotificationController.ShowFishermanHookedNotification -= ShowNotification;
        ReminderNotificationController.ShowRouletteNotification -= ShowNotification;
    }

    void ShowNotification()
    {
        // El uicontroller ya lo creo
        if (FloatingUIController.Instance.IsFloatingButtonActived(buttonId))
        {
            // -1 makes SetCounter show "!!!" instead of a number.
            FloatingUIController.Instance.GetFloatingButtonById(buttonId).SetCounter(-1);
        }
        else
        {
            FloatingUIController.Instance.CreateFloatingButton(buttonId, button_pool_key, OnClickCallback).SetCounter(-1);
        }
    }

    /// <summary>
    /// The parameter shadows the field, but it carries the same id the button was created with.
    /// </summary>
    void OnClickCallback(FloatingButtonId buttonId)
    {
        switch (buttonId)
        {
            case FloatingButtonId.BatchNotification:
                CameraMovement.Instance.ChangeRoom(GlobalData.CameraRoomsIndex.MAIN_GAME);
                break;

            case FloatingButtonId.FishermanNotification:
                CameraMovement.Instance.ChangeRoom(GlobalData.CameraRoomsIndex.FISHERMAN);
                break;

            case FloatingButtonId.RouletteNotification:
                MenuController.instance.ShowScreen(MenuScreenId.RouletteUI);
                break;
        }
    }
}
