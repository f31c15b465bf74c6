/*
 * Keeps one floating counter button in step with a pending-item count. It is configured by the
 * serialized buttonId and supports the toy, puzzle and mission ids. Awake picks the pool key and
 * subscribes to the matching static ReminderNotificationController event. Each firing reads the
 * current count from the relevant manager, then updates the existing button or creates one. A
 * click routes the player to the toy room or to the matching menu screen.
 */
using UnityEngine;

public class FloatingUI_UnlockableHandler : MonoBehaviour
{
    public FloatingButtonId buttonId;

    string button_pool_key;
    private void Awake()
    {
        // Ids outside these three subscribe to nothing and leave button_pool_key null.
        switch (buttonId)
        {
            case FloatingButtonId.PendingToysCounter:
                button_pool_key = "floatingui_toys";
                ReminderNotificationController.ShowToyNotification += OnPendingUnlockablesUpdate;
                break;
            case FloatingButtonId.PendingPuzzlesCounter:
                button_pool_key = "floatingui_puzzle";
                ReminderNotificationController.ShowPuzzleNotification += OnPendingUnlockablesUpdate;
                break;
            case FloatingButtonId.PendingMissionsCounter:
                button_pool_key = "floatingui_missions";
                ReminderNotificationController.ShowMissionNotification += OnPendingUnlockablesUpdate;
                break;
        }
    }

    private void OnDestroy()
    {
        // Unsubscribes from all three events regardless of buttonId. Removing a handler that was
        // never added is a no-op for C# delegates.
        ReminderNotificationController.ShowToyNotification -= OnPendingUnlockablesUpdate;
        ReminderNotificationController.ShowPuzzleNotification -= OnPendingUnlockablesUpdate;
        ReminderNotificationController.ShowMissionNotification -= OnPendingUnlockablesUpdate;
    }

    void OnPendingUnlockablesUpdate()
    {
        // Stays 0 for an id with no case, and zero makes SetCounter show "!!!".
        int unlockablesAmount = 0;

        // For example, 3 finished unclaimed submissions give a badge of "3". A count of 0 still
        // creates or keeps the button, showing "!!!".
        switch (buttonId)
        {
            case FloatingButtonId.PendingToysCounter:
                unlockablesAmount = CollectiblesController.Instance.GetPendingCollectibles();
                break;
            case FloatingButtonId.PendingPuzzlesCounter:
                unlockablesAmount = PuzzleController.instance.PuzzleData.GetPendingPiecesAmount();
                break;
            case FloatingButtonId.PendingMissionsCounter:
                unlockablesAmount = MissionsManager.instance.GetFinishedUnclaimedSubmissions();
                break;
        }
        // El uicontroller ya lo creo
        if (FloatingUIController.Instance.IsFloatingButtonActived(buttonId))
        {
            FloatingUIController.Instance.GetFloatingButtonById(buttonId).SetCounter(unlockablesAmount);
        }
        else
        {
            FloatingUIController.Instance.CreateFloatingButton(buttonId, button_pool_key, OnClickCallback).SetCounter(unlockablesAmount);
        }
    }

    /// <summary>
    /// Toys move the camera, while puzzles and missions open full menu screens through
    /// MenuController.
    /// </summary>
    void OnClickCallback(FloatingButtonId buttonId)
    {
        switch (buttonId)
        {
            case FloatingButtonId.PendingToysCounter:
                CameraMovement.Instance.ChangeRoom(GlobalData.CameraRoomsIndex.TOY_ROOM);
                break;
            case FloatingButtonId.PendingPuzzlesCounter:
                MenuController.instance.ShowScreen(MenuScreenId.PingudexUI);
                break;
            case FloatingButtonId.PendingMissionsCounter:
                MenuController.instance.ShowScreen(MenuScreenId.MissionsUI);
                break;
        }
    }
}
