/*
 * Computes one on/off flag for the single tutorial step chosen by condition. The inputs are batch
 * progress, cached penguin save data, open menu screens, the camera room and puzzle piece counts.
 * Start waits for world data, either already loaded or through OnEndLoadingWorld, and then
 * Initialize caches the penguin data, evaluates once and subscribes only to the events that
 * condition needs. Each of those events re-runs EvaluateCondition. The result is written through
 * IsEnabledByCondition, whose change event is what TutorialHandController and TutorialUIController
 * listen to in order to show their hand or button.
 */
using UnityEngine;

public class TutorialConditionChecker : MonoBehaviour
{
    #region public members
    /// <summary>
    /// Arrived penguin counts below 7 let the import tutorial show; at 7 or more the merge tutorial
    /// can take over.
    /// </summary>
    public const int INITIAL_GRID_SIZE = 7;
    public TutorialCondition condition;
    public delegate void TutorialConditionCheckerEvent();
    /// <summary>
    /// Raised when the flag actually flips, and once more from Initialize to push the reset false
    /// value to listeners.
    /// </summary>
    public event TutorialConditionCheckerEvent OnConditionChanged;

    /// <summary>
    /// Writing the value it already holds is ignored, so repeated evaluations with no change raise
    /// nothing.
    /// </summary>
    public bool IsEnabledByCondition
    {
        get => _isEnabledByCondition;
        set
        {
            if (_isEnabledByCondition != value)
            {
                _isEnabledByCondition = value;
                OnConditionChanged?.Invoke();
            }
        }
    }
    /// <summary>
    /// Most thresholds use the rule "current batch equals the id and is empty, or is past it": with
    /// id 3, batch 3 with penguins left gives false, while batch 3 emptied or batch 4 gives true.
    /// Several ids share the values 15 and 19.
    /// </summary>
    public const int FIRST_BATCH_ID = 1;
    public const int FIRST_PENGUIN_ORDER = 0;
    public const int BATCH_ID_FOR_BUY_PENGUINS_TUTORIAL = 3;
    public const int BATCH_ID_FOR_FISHERMAN_TUTORIAL = 7;
    public const int BATCH_ID_FOR_PUZZLE_PIECE_TUTORIAL = 11;
    public const int BATCH_ID_FOR_TOYS_TUTORIAL = 15;
    public const int BATCH_ID_FOR_CHEST = 15;
    public const int BATCH_ID_FOR_SEAGULL = 19;
    public const int BATCH_ID_FOR_GOLDEN_FISH = 19;
    public const int BATCH_ID_FOR_MISSIONS = 19;
    public const int BATCH_ID_FOR_ROULETTE = 19;

    #endregion

    #region Private members
    private bool _isEnabledByCondition;
    /// <summary>
    /// Read by EvaluateCondition, so evaluation only works after Initialize has cached it.
    /// </summary>
    private SaveGame.PenguinsData myPenguinsData;
    private bool initialized = false;

    #endregion

    /// <summary>
    /// Evaluates if one of the conditions is met or not and change the control value, it fires and event when its updated (only when wa had a changed)
    /// </summary>
    private void EvaluateCondition()
    {
        // Starts false, so any case whose test fails, or that has no test at all, turns the flag
        // off.
        bool isActive = false;
        switch (condition)
        {
            // Each batch test checks CurrentBatch for null first; the && short-circuit keeps the
            // later member reads from running on a null batch.
            case TutorialCondition.ImportPenguinsTutorial:
                // Batch 1 not empty, grid not full yet, and motorScooterController has arrived
                if (Singleton<BatchController>.Instance.CurrentBatch != null &&
                    !Singleton<BatchController>.Instance.CurrentBatch.IsEmpty() &&
                    Singleton<BatchController>.Instance.CurrentBatch.currentBatch == FIRST_BATCH_ID &&
                    myPenguinsData.ArrivedPenguinsValue < INITIAL_GRID_SIZE &&
                    MotorScooterController.instance.IsArrived)
                {
                    isActive = true;
                }
                break;
            // MaxUnlockedPenguinOrder at or below FIRST_PENGUIN_ORDER means nothing beyond the
            // first order has been unlocked yet.
            case TutorialCondition.MergePenguinsTutorial:
                // Batch 1, there are 7/7 arrived penguins and no bonus unlocked penguins yet
                if (Singleton<BatchController>.Instance.CurrentBatch != null &&
                    Singleton<BatchController>.Instance.CurrentBatch.currentBatch == FIRST_BATCH_ID &&
                    myPenguinsData.ArrivedPenguinsValue >= INITIAL_GRID_SIZE &&
                    myPenguinsData.MaxUnlockedPenguinOrder <= FIRST_PENGUIN_ORDER)
                {
                    isActive = true;
                }
                break;
            // Pairs with BuyPenguinTutorial: this one needs the store closed and the other needs
            // it open, so at most one of them is on while no penguin has been bought.
            case TutorialCondition.OpenPenguinStoreTutorial:
                //Batch 3 in idle, and BuyPenguinsUI is not shown yet, and has never buy any penguin
                if (myPenguinsData.BoughtPenguinsValue <= 0 && Singleton<BatchController>.Instance.CurrentBatch != null
                    && ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == BATCH_ID_FOR_BUY_PENGUINS_TUTORIAL && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
                        || Singleton<BatchController>.Instance.CurrentBatch.currentBatch > BATCH_ID_FOR_BUY_PENGUINS_TUTORIAL)
                    && !MenuController.instance.IsScreenShowingById(MenuScreenId.PenguinStoreUI))
                {
                    isActive = true;
                }
                break;
            case TutorialCondition.BuyPenguinTutorial:
                // Player has never bought a penguin and BuyPenguinsUI is showing
                if (myPenguinsData.BoughtPenguinsValue <= 0 &&
                    MenuController.instance.IsScreenShowingById(MenuScreenId.PenguinStoreUI))
                {
                    isActive = true;
                }
                break;
            // With the menu open nothing here is active. Otherwise a pending, never-unlocked piece
            // wins, and only without it does the fisherman branch apply, e.g. batch 8 with the
            // camera elsewhere and the fisherman never used.
            case TutorialCondition.OpenMenuTutorial:
                // always check if menu is not active
                if (!MenuController.instance.IsScreenShowingById(MenuScreenId.MenuUI))
                {
                    // Piece is pending and no piece has been done yet
                    if (PuzzleController.instance.PuzzleData.GetPendingPiecesAmount() > 0
                        && PuzzleController.instance.PuzzleData.GetUnlockedPiecesAmount() <= 0)
                    {
                        isActive = true;
                    }
                    // not used fisherman yet + Batch id > 7 + camera is not in fisherman
                    else if (CameraMovement.Instance.CurrentRoom != GlobalData.CameraRoomsIndex.FISHERMAN
                        && !SaveManager.Instance.LoadHasUsedFisherman()
                        && Singleton<BatchController>.Instance.CurrentBatch != null
                        &&
                        ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == BATCH_ID_FOR_FISHERMAN_TUTORIAL && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
                            || Singleton<BatchController>.Instance.CurrentBatch.currentBatch > BATCH_ID_FOR_FISHERMAN_TUTORIAL))
                    {
                        isActive = true;
                    }
                }
                break;
            // EnterFisherman and Fisherman split on the camera room: outside the fisherman room
            // with the menu open, or inside it, both only while the fisherman has not been used.
            case TutorialCondition.EnterFishermanTutorial:
                if (MenuController.instance.IsScreenShowingById(MenuScreenId.MenuUI)
                    && CameraMovement.Instance.CurrentRoom != GlobalData.CameraRoomsIndex.FISHERMAN
                    && !SaveManager.Instance.LoadHasUsedFisherman())
                {
                    isActive = true;
                }
                break;
            case TutorialCondition.FishermanTutorial:
                if (CameraMovement.Instance.CurrentRoom == GlobalData.CameraRoomsIndex.FISHERMAN
                    && !SaveManager.Instance.LoadHasUsedFisherman())
                {
                    isActive = true;
                }
                break;
            // Visitors book, puzzle card and unlock piece form a chain: each is on while its own
            // screen is open and the next one is not (except the last), with at least one piece
            // pending and none unlocked.
            case TutorialCondition.OpenVisitorsBookTutorial:
                // Always check
                if (MenuController.instance.IsScreenShowingById(MenuScreenId.MenuUI)
                    && !MenuController.instance.IsScreenShowingById(MenuScreenId.PingudexUI)
                    && PuzzleController.instance.PuzzleData.GetPendingPiecesAmount() > 0
                    && PuzzleController.instance.PuzzleData.GetUnlockedPiecesAmount() <= 0)
                {
                    isActive = true;
                }
                break;
            case TutorialCondition.OpenPuzzleCardTutorial:
                // Always check
                if (MenuController.instance.IsScreenShowingById(MenuScreenId.PingudexUI)
                    && !MenuController.instance.IsScreenShowingById(MenuScreenId.PuzzleCardUI)
                    && PuzzleController.instance.PuzzleData.GetPendingPiecesAmount() > 0
                    && PuzzleController.instance.PuzzleData.GetUnlockedPiecesAmount() <= 0)
                {
                    isActive = true;
                }
                break;
            case TutorialCondition.UnlockPuzzlePieceTutorial:
                // Check piece tabs is showing
                if (MenuController.instance.IsScreenShowingById(MenuScreenId.PuzzleCardUI)
                    && PuzzleController.instance.PuzzleData.GetPendingPiecesAmount() > 0
                    && PuzzleController.instance.PuzzleData.GetUnlockedPiecesAmount() <= 0)
                {
                    isActive = true;
                }
                break;
            // AccelerateBatchTutorial and EnterToysTutorial never become active here.
            case TutorialCondition.AccelerateBatchTutorial:
                break;
            case TutorialCondition.ActivateBuyPenguinsButton:
                if (Singleton<BatchController>.Instance.CurrentBatch != null
                    && ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == BATCH_ID_FOR_BUY_PENGUINS_TUTORIAL && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
                        || Singleton<BatchController>.Instance.CurrentBatch.currentBatch > BATCH_ID_FOR_BUY_PENGUINS_TUTORIAL))
                {
                    isActive = true;
                }
                break;
            case TutorialCondition.ActivateMenuButton:
                if (Singleton<BatchController>.Instance.CurrentBatch != null
                    && ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == BATCH_ID_FOR_FISHERMAN_TUTORIAL && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
                        || Singleton<BatchController>.Instance.CurrentBatch.currentBatch > BATCH_ID_FOR_FISHERMAN_TUTORIAL))
                {
                    isActive = true;
                }
                break;
            // Unlike the other buttons this needs only batch 11 or later, not an emptied batch,
            // plus any pending or unlocked piece.
            case TutorialCondition.ActivateVisitorsBookButton:
                if (Singleton<BatchController>.Instance.CurrentBatch != null && Singleton<BatchController>.Instance.CurrentBatch.currentBatch >= BATCH_ID_FOR_PUZZLE_PIECE_TUTORIAL)
                {
                    if (PuzzleController.instance.PuzzleData.GetPendingPiecesAmount() > 0
                        || PuzzleController.instance.PuzzleData.GetUnlockedPiecesAmount() > 0)
                    {
                        isActive = true;
                    }
                }
                break;
            case TutorialCondition.ActivateToysButton:
                if (Singleton<BatchController>.Instance.CurrentBatch != null)
                {
                    if ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == BATCH_ID_FOR_TOYS_TUTORIAL && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty()) ||
                        Singleton<BatchController>.Instance.CurrentBatch.currentBatch > BATCH_ID_FOR_TOYS_TUTORIAL)
                    {
                        isActive = true;
                    }
                }
                break;
            case TutorialCondition.ActivateRoulette:
                if (Singleton<BatchController>.Instance.CurrentBatch != null)
                {
                    if ((Singleton<BatchController>.Instance.CurrentBatch.currentBatch == BATCH_ID_FOR_ROULETTE && Singleton<BatchController>.Instance.CurrentBatch.IsEmpty()) ||
                        Singleton<BatchController>.Instance.CurrentBatch.currentBatch > BATCH_ID_FOR_ROULETTE)
                    {
                        isActive = true;
                    }
                }
                break;
            // Missions turn on from batch 19 whether or not it is emptied, while the roulette
            // above waits for batch 19 to be emptied.
            case TutorialCondition.ActivateMissions:
                if (Singleton<BatchController>.Instance.CurrentBatch != null)
                {
                    if (Singleton<BatchController>.Instance.CurrentBatch.currentBatch >= BATCH_ID_FOR_MISSIONS)
                    {
                        isActive = true;
                    }
                }
                break;
            case TutorialCondition.EnterToysTutorial:
                break;
            case TutorialCondition.ActivateVippass:
                // Uses the merge grid's unlocked base count instead of batch progress; 10 or more
                // bases activates it.
                if (Singleton<MergeGridController>.Instance.UnlockedBasesCount >= 10)
                {
                    isActive = true;
                }
                break;
        }
        // Written through the property so listeners hear only real changes.
        IsEnabledByCondition = isActive;
    }

    /// <summary>
    /// Initialize default values from world data, add listeners to all needed events and evaluates the conditions
    /// </summary>
    private void Initialize()
    {
        myPenguinsData = Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData;
        initialized = true;
        // The backing field is set directly and the event raised by hand, so listeners are told
        // false even if the property would ignore the value; the evaluation right after raises the
        // event again only if the condition holds.
        _isEnabledByCondition = false;
        OnConditionChanged?.Invoke();
        // Evaluating before AddListeners sets the starting state, and the subscriptions made
        // afterwards keep it current.
        EvaluateCondition();
        AddListeners();
    }

    #region monobehaviour

    /// <summary>
    /// For objects active when the scene loads, every Awake runs before this Start, so listeners
    /// such as the hand and button controllers are already subscribed for the first false
    /// notification.
    /// </summary>
    private void Start()
    {
        // check if the data load has already finished, start the initialization if so
        if (Singleton<GameDataManager>.Instance.LoadedWorldData)
        {
            Initialize();
        }
        // reference method to wait for the data load
        else
        {
            // Otherwise Initialize runs when GameDataManager raises its world-loaded event.
            GameDataManager.OnEndLoadingWorld += Initialize;
        }
    }

    #endregion

    #region subscription and unsubscription

    /// <summary>
    /// A condition is re-checked only on the events subscribed here; one without a matching event
    /// keeps the value set in Initialize.
    /// </summary>
    private void AddListeners()
    {

        // all conditions that are managed on penguins spawning
        if (condition == TutorialCondition.ImportPenguinsTutorial || condition == TutorialCondition.MergePenguinsTutorial || condition == TutorialCondition.BuyPenguinTutorial)
        {
            Singleton<PingusManager>.Instance.OnPenguinSpawn += OnPenguinSpawn;
        }

        // All conditions where moto scooter arrive is needed
        if (condition == TutorialCondition.ImportPenguinsTutorial)
        {
            MotorScooterController.instance.OnMotorScooterFinishArrive += OnMotorScooterEvent;
        }
        // All conditions where moto scooter exit needed
        if (condition == TutorialCondition.OpenPenguinStoreTutorial ||
            condition == TutorialCondition.ActivateBuyPenguinsButton ||
            condition == TutorialCondition.OpenMenuTutorial ||
            condition == TutorialCondition.ActivateMenuButton
            )
        {
            // These four conditions test batch progress and are re-checked when the scooter
            // finishes leaving.
            MotorScooterController.instance.OnMotorScooterFinishExit += OnMotorScooterEvent;
        }

        if (condition == TutorialCondition.OpenPenguinStoreTutorial || condition == TutorialCondition.BuyPenguinTutorial
            || condition == TutorialCondition.EnterFishermanTutorial || condition == TutorialCondition.OpenMenuTutorial
            || condition == TutorialCondition.OpenVisitorsBookTutorial
            || condition == TutorialCondition.OpenPuzzleCardTutorial
            || condition == TutorialCondition.ActivateVisitorsBookButton
            || condition == TutorialCondition.UnlockPuzzlePieceTutorial
            || condition == TutorialCondition.EnterToysTutorial
            || condition == TutorialCondition.ActivateToysButton
            || condition == TutorialCondition.ActivateRoulette
            || condition == TutorialCondition.ActivateMissions
            || condition == TutorialCondition.ActivateVippass
            )
        {
            // Both showing a screen and going back are watched, since these conditions test
            // whether screens are showing or not.
            MenuSystem.OnShowedScreen += OnMenuSystemEvent;
            MenuSystem.OnGoBack += OnMenuSystemEvent;
        }

        if (condition == TutorialCondition.FishermanTutorial)
        {
            // Room changes drive the inside/outside test, and fishing start triggers another check
            // of the used-fisherman flag.
            CameraMovement.Instance.RoomChanged += OnRoomChanged;
            FishermanController.instance.OnFishermanStartFishing += OnFishermanStartFishing;
        }

        if (condition == TutorialCondition.OpenMenuTutorial || condition == TutorialCondition.UnlockPuzzlePieceTutorial)
        {
            // Pending and unlocked piece events change the counts that OpenMenu and
            // UnlockPuzzlePiece read.
            PuzzleController.instance.PuzzlePiecePending += OnPuzzlePiecePending;
            PuzzleController.instance.PuzzlePieceUnlocked += OnPuzzlePieceUnlocked;
        }
    }

    #endregion

    #region event callbacks

    private void OnMotorScooterEvent()
    {
        EvaluateCondition();
    }

    /// <summary>
    /// Event arguments are ignored; every callback re-runs the whole evaluation and reads the
    /// current counts again.
    /// </summary>
    private void OnPenguinSpawn(int order, SpawnType spawnType, MergeableType mergeableType)
    {
        EvaluateCondition();
    }

    private void OnMenuSystemEvent()
    {
        EvaluateCondition();
    }

    private void OnRoomChanged(int roomIndex)
    {
        EvaluateCondition();
    }

    private void OnFishermanStartFishing()
    {
        EvaluateCondition();
    }

    private void OnPuzzlePiecePending(int pendingPieces)
    {
        EvaluateCondition();
    }

    private void OnPuzzlePieceUnlocked()
    {
        EvaluateCondition();
    }

    #endregion

}
