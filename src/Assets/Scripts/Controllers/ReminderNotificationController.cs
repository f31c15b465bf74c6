/*
 * Decides when reminder badges for batches, the fisherman, puzzle pieces, toys, missions, the
 * roulette and batch acceleration should show, and raises one static event for each. Awake
 * subscribes handlers to events of the other controllers. Each handler re-checks its matching
 * Can... property and fires only when it is true, and UIReminderIconController polls the same
 * properties to toggle icons. Most of the conditions also require
 * BatchController.ActivedNotifications. Awake also schedules four checks one second later through
 * Invoke by method name, so renaming those methods stops the calls without any compile error.
 */
using UnityEngine;

public class ReminderNotificationController : Singleton<ReminderNotificationController>
{
    public delegate void ReminderNotificationEvent();
    /// <summary>
    /// These events are static, so subscribers need no reference to the singleton instance.
    /// </summary>
    public static event ReminderNotificationEvent ShowBatchArrivedNotification;
    private void OnBatchArrived()
    {
        if(CanShowBatchArrivedNotification)
        {
            ShowBatchArrivedNotification?.Invoke();
        }
        // A batch arrival also re-checks the free roulette, because roulette availability depends
        // on the current batch.
        if(CanUseFreeRoulette)
        {
            CheckRoulette();
        }
    }
    /// <summary>
    /// True only in the fisherman or toy room while the current batch is not empty, and then it
    /// returns whatever ActivedNotifications holds.
    /// </summary>
    public bool CanShowBatchArrivedNotification
    {
        get
        {
            var currentRoomIndex = CameraMovement.Instance.CurrentRoom;
            if (currentRoomIndex == GlobalData.CameraRoomsIndex.FISHERMAN ||
                currentRoomIndex == GlobalData.CameraRoomsIndex.TOY_ROOM)
                if (!Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
                    return Singleton<BatchController>.Instance.ActivedNotifications;
            return false;
        }
    }

    public static event ReminderNotificationEvent ShowFishermanHookedNotification;

    private void OnFishermanHookedSomething()
    {
        if (CanShowFishermanHookedNotification)
        {
            ShowFishermanHookedNotification?.Invoke();
        }
    }

    /// <summary>
    /// Returns false when there is no current batch. Otherwise it needs the player in one of the
    /// two rooms, an expired fisherman timer with the daily reward cap not reached, and a batch
    /// that is past the tutorial batch, or is the tutorial batch and already emptied. Unlike most
    /// checks here, it does not look at ActivedNotifications.
    /// </summary>
    public bool CanShowFishermanHookedNotification
    {
        get
        {
            if (Singleton<BatchController>.Instance.CurrentBatch == null)
            {
                return false;
            }
            var currentRoomIndex = CameraMovement.Instance.CurrentRoom;
            if (currentRoomIndex == GlobalData.CameraRoomsIndex.TOY_ROOM ||
                currentRoomIndex == GlobalData.CameraRoomsIndex.FISHERMAN)
                if (FishermanController.instance.RemainingTime <= 0 && !FishermanController.instance.HasReachedMaxRewardsPerDay)
                    if ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == TutorialConditionChecker.BATCH_ID_FOR_FISHERMAN_TUTORIAL && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty()) ||
                        Singleton<BatchController>.Instance.CurrentBatch.currentBatch > TutorialConditionChecker.BATCH_ID_FOR_FISHERMAN_TUTORIAL)
                        return true;
            return false;
        }
    }

    public static event ReminderNotificationEvent ShowPuzzleNotification;
    private void OnPuzzlePiecePendingUpdate(int pieces)
    {
        if (CanShowPuzzleNotification)
        {
            ShowPuzzleNotification?.Invoke();
        }
    }
    private void OnPuzzlePieceUnlocked()
    {
        if (CanShowPuzzleNotification)
        {
            ShowPuzzleNotification?.Invoke();
        }
    }

    public bool CanShowPuzzleNotification
    {
        // Needs at least one pending puzzle piece and notifications turned on.
        get { return PuzzleController.instance.PuzzleData.GetPendingPiecesAmount() > 0 && Singleton<BatchController>.Instance.ActivedNotifications; }
    }

    public static event ReminderNotificationEvent ShowToyNotification;
    private void OnToyPendingUpdate(int pendingCount)
    {
        if (CanShowToyPendingNotification)
        {
            ShowToyNotification?.Invoke();
        }
    }
    private void OnToyPendingUnlocked()
    {
        if (CanShowToyPendingNotification)
        {
            ShowToyNotification?.Invoke();
        }
    }
    public bool CanShowToyPendingNotification
    {
        get
        {
            return Singleton<CollectiblesController>.Instance.HasPendingCollectibles() && Singleton<BatchController>.Instance.ActivedNotifications;
        }
    }

    public static event ReminderNotificationEvent ShowMissionNotification;

    private void OnMissionPendingUpdate()
    {
        if(CanShowMissionPendingNotification)
        {
            ShowMissionNotification?.Invoke();
        }
    }

    public bool CanShowMissionPendingNotification
    {
        // Both branches require ActivedNotifications, together with either an unclaimed mission or
        // all missions finished.
        get { return MissionsManager.instance.HasAnUnclaimedMission() && Singleton<BatchController>.Instance.ActivedNotifications ||
                MissionsManager.instance.HasFinishedAllMissions() && Singleton<BatchController>.Instance.ActivedNotifications; }
    }

    public static event ReminderNotificationEvent ShowRouletteNotification;
    private void OnFreeRouletteAvailable()
    {
        CheckRoulette();
    }
    /// <summary>
    /// Also run by name through Invoke from Awake and from OnBatchArrived.
    /// </summary>
    private void CheckRoulette()
    {
        if (CanUseFreeRoulette)
        {
            ShowRouletteNotification?.Invoke();
        }
    }
    
    /// <summary>
    /// Uses the same batch rule as the fisherman check, but with the roulette batch id, and stays
    /// true only until the first roulette has been spun. The &amp;&amp; operators bind before ||,
    /// so the batch test is grouped first and then combined with the remaining two conditions.
    /// </summary>
    public bool CanUseFreeRoulette
    {
        get
        {
            if(Singleton<BatchController>.Instance.CurrentBatch == null)
            {
                return false;
            }
            return (Singleton<BatchController>.Instance.CurrentBatch.currentBatch == TutorialConditionChecker.BATCH_ID_FOR_ROULETTE && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty() ||
                Singleton<BatchController>.Instance.CurrentBatch.currentBatch > TutorialConditionChecker.BATCH_ID_FOR_ROULETTE) && !RouletteManager.instance.HasSpunFirstRoulette() && Singleton<BatchController>.Instance.ActivedNotifications;
        }
    }

    public static event ReminderNotificationEvent ShowAccelerateBatchNotification;
    private void OnAccelerateBatch()
    {
        if (CanShowAccelerateBatchNotification)
        {
            ShowAccelerateBatchNotification?.Invoke();
        }
    }

    public bool CanShowAccelerateBatchNotification
    {
        // Needs ads left to accelerate, notifications on and an empty current batch.
        get { return Singleton<BatchController>.Instance.HasRemainingAdsToAccelerate() && Singleton<BatchController>.Instance.ActivedNotifications && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty(); }
    }

    /// <summary>
    /// Subscribing in Awake requires all of these controllers and instances to already exist at
    /// that point.
    /// </summary>
    private void Awake()
    {
        Singleton<BatchController>.Instance.BatchArrived += OnBatchArrived;
        // BatchArrived has two handlers, so each arrival runs both the batch/roulette check and
        // the accelerate check.
        Singleton<BatchController>.Instance.BatchArrived += OnAccelerateBatch;
        FishermanController.instance.FishermanTimerEnd += OnFishermanHookedSomething;
        PuzzleController.instance.PuzzlePiecePending += OnPuzzlePiecePendingUpdate;
        PuzzleController.instance.PuzzlePieceUnlocked += OnPuzzlePieceUnlocked;
        Singleton<CollectiblesController>.Instance.CollectiblePending += OnToyPendingUpdate;
        Singleton<CollectiblesController>.Instance.CollectibleUnlocked += OnToyPendingUnlocked;
        MissionsManager.instance.MissionUpdated += OnMissionPendingUpdate;
        RouletteManager.instance.RouletteReset += OnFreeRouletteAvailable;

        // The delayed calls give each badge an initial state even if no source event fires.
        Invoke("CheckRoulette", 1f);
        Invoke("OnMissionPendingUpdate", 1f);
        Invoke("OnPuzzlePieceUnlocked", 1f);
        Invoke("OnToyPendingUnlocked", 1f);
    }
}
