/*
 * Manages the grid of floatie bases that mergeables spawn on. It loads each base's saved state for
 * the current world or the intro and keeps a list of bought, empty bases for random spawning,
 * which the bases' occupied and released events keep current. Evolved penguins can reach an unlock
 * threshold, which shows a popup and buys the base once the popup finishes hiding. Subscription
 * changes buy or refund the two premium bases, and Update can lay out the rows, also in the
 * editor.
 */
using System.Collections.Generic;
using UnityEngine;

using System.Numerics;
using System;

using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;

[ExecuteInEditMode]
public class MergeGridController : Singleton<MergeGridController>
{
    /// <summary>
    /// Bought bases holding no mergeable; rebuilt in SetupInitialize, then kept in step by
    /// OnOccupedBase and OnReleasedBase.
    /// </summary>
    [SerializeField] private List<MergeableBase> availableGridBases = new List<MergeableBase>();
    [SerializeField] private MergeableBase[] gridBases;
    
    
    private int _boughtBasesCount = 0;
    //Used for a continuous gradient positioning.
    public Animator basePositionAnimator;
    [SerializeField]
    private UnlockableBase[] unlockables;
    [SerializeField]
    private MergeableBase[] premiumBases;
    private const int PREMIUM_1_ID = 0;
    private const int PREMIUM_2_ID = 1;
    [SerializeField] private bool IsIntroScene = false;
    private NewFloatieUI newFloatieScreen = null;
    private MergeableBase newMergeableBase;
    public void SpawnInRandomBase(int order, MergeableType mergeableType, PuzzlePiecesContainer puzzleContainer = null)
    {
        // Relies on at least one available base, which HasAvailableBase reports; the exclusive int
        // max lets every index be picked.
        int ranIndex = Random.Range(0, availableGridBases.Count);
        availableGridBases[ranIndex].Spawn(order, SpawnType.ByCreate, mergeableType, puzzleContainer);
    }

    public bool HasAvailableBase
    {
        get
        {
            return availableGridBases.Count > 0;
        }
    }

    public bool updatePositions = false;
    
    public Vector3 basePosition;
    public float rowSeparation;
    public float columnSeparation;

    [SerializeField]
    private MergeRowController[] mergeRows;
    
    void Awake()
    {
        // ExecuteInEditMode makes Awake run in the editor too; listeners are added only in play
        // mode.
        if (!Application.isPlaying)
            return;
        
        AddListeners();
    }

    void AddListeners()
    {
        if (IsIntroScene)
        {
            // Intro data that has already loaded is set up now; otherwise setup waits for the
            // event.
            if (Singleton<IntroDataManager>.Instance.LoadedIntroData)
                OnEndLoadingIntro();
            else
                IntroDataManager.OnEndLoadingIntro += OnEndLoadingIntro;
        }
        else
        {
            GameDataManager.OnStartChangingWorld += OnStartChangingWorld;
            GameDataManager.OnEndLoadingWorld += OnEndLoadingWorld;
            Singleton<PingusManager>.Instance.OnPenguinSpawn += OnPenguinSpawn;

            // Premium floaties logic
            Singleton<SubscriptionsController>.Instance.OnSubscriptionUpdateData += OnSubscriptionUpdate;
        }
           

        foreach (var mBase in gridBases)
        {
            mBase.OnOccuped += OnOccupedBase;
            mBase.OnReleased += OnReleasedBase;
        }
    }
    
    void OnStartChangingWorld()
    {
        
    }

    void OnEndLoadingWorld()
    {
        SaveGame.RoomData roomData = Singleton<GameDataManager>.Instance.GetWorldSavedData().RoomData;
        FloatiesAssetRefSO floatiesAsset = Singleton<GameDataManager>.Instance.CurrentWorldAssetReferences.FloatiesAssets;
        SetupInitialize(roomData, floatiesAsset);
    }

    void OnEndLoadingIntro()
    {
        SaveGame.RoomData roomData = Singleton<IntroDataManager>.Instance.RoomData;
        FloatiesAssetRefSO floatiesAsset = Singleton<IntroDataManager>.Instance.IntroAssetReference.FloatiesAssets;
        SetupInitialize(roomData, floatiesAsset);
    }

    private void SetupInitialize(SaveGame.RoomData roomData, FloatiesAssetRefSO floatiesAssetsRefs)
    {
        // savedBasesCount is how many saved entries are reused; entries from that index on get
        // default data. With 6 grid bases: no saved data gives 0 and all defaults; 4 saved entries
        // are resized to 6 and entries 4 and 5 get defaults; 6 saved entries are all kept.
        int savedBasesCount = gridBases.Length;

        if (roomData.mergeBases == null || roomData.mergeBases.Length == 0)
        {
            savedBasesCount = 0;
            roomData.mergeBases = new SaveGame.MergeBaseData[gridBases.Length];
        }
        
        if (roomData.mergeBases.Length != gridBases.Length)
        {
            savedBasesCount = roomData.mergeBases.Length;
            Array.Resize(ref roomData.mergeBases, gridBases.Length);
        }
        
        int index = 0;
        UnlockedBasesCount = 0;
        availableGridBases.Clear();
        
        foreach (var mBase in gridBases)
        {
            if (index >= savedBasesCount)
            {
                // Defaults come from the floatie asset at the same index as the base.
                roomData.mergeBases[index] = floatiesAssetsRefs.Floaties[index].DefaultSaveData.GetCopy();
            }
                
            mBase.Init(floatiesAssetsRefs.GetFloatDefaultSprite(index), roomData.mergeBases[index]);
            if (mBase.SaveData.bought && !mBase.SaveData.hasMergeable)
            {
                availableGridBases.Add(mBase);
            }
            // Counts every bought base, occupied or not, and feeds the animator's
            // unlocked_floaties value.
            if(mBase.SaveData.bought)
                UnlockedBasesCount++;
            
            index++;
        }
        if (basePositionAnimator != null)
        {
            basePositionAnimator.SetFloat("unlocked_floaties", UnlockedBasesCount);
        }
    }
    
    void OnOccupedBase(MergeableBase mergeBase)
    {
        availableGridBases.Remove(mergeBase);
    }

    void OnReleasedBase(MergeableBase mergeBase)
    {
        availableGridBases.Add(mergeBase);
    }

    public int UnlockedBasesCount
    {
        get
        {
            return _boughtBasesCount;
        }
        private set
        {
            _boughtBasesCount = value;
        }
    }

    void OnPenguinSpawn(int order, SpawnType spawnType, MergeableType mergeableType)
    {
        // Just check for penguins evolved.
        if (spawnType == SpawnType.ByCreate || spawnType == SpawnType.ByDefault)
            return;
        
        BigInteger gridPenguins = Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.GridPenguinsValue;
        // Picks the first unlockable in array order whose penguin threshold is met and whose base
        // is not yet bought; -1 when none qualifies.
        int indexToUnlock = Array.FindIndex(unlockables, (unlockable) => gridPenguins >= unlockable.unlockPenguinValue && !unlockable.mergeBase.SaveData.bought);

        if (indexToUnlock >= 0 && indexToUnlock < unlockables.Length)
        {
            newMergeableBase = unlockables[indexToUnlock].mergeBase;
            // The base is bought only when the popup finishes hiding, in OnCloseNewFloatiePopup.
            newFloatieScreen = (NewFloatieUI) MenuController.instance.ShowScreen(MenuScreenId.NewFloatieUI);
            newFloatieScreen.SetFloatieSprite(newMergeableBase.defaultSprite);
            
            newFloatieScreen.OnFinishHideAnimation += OnCloseNewFloatiePopup;
            
            Singleton<UnityAnalyticsManager>.Instance.UnlockFloatieEvent(indexToUnlock, Singleton<GameDataManager>.Instance.CurrentWorldId);
        }
    }
    
    void OnSubscriptionUpdate()
    {
        // Needs both premium slots; an active subscription buys them and any other state refunds
        // them.
        if (premiumBases == null || premiumBases.Length < 2)
        {
            return;
        }
        
        if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
        {
            premiumBases[PREMIUM_1_ID].BuyBase();
            premiumBases[PREMIUM_2_ID].BuyBase();
        }
        else
        {
            premiumBases[PREMIUM_1_ID].RefundBase();
            premiumBases[PREMIUM_2_ID].RefundBase();
        }
    }

    void OnCloseNewFloatiePopup()
    {
        if (newFloatieScreen != null)
        {
            UnlockedBasesCount++;
            if (basePositionAnimator != null)
            {
                basePositionAnimator.SetFloat("unlocked_floaties", UnlockedBasesCount);
            }
            
            newMergeableBase.BuyBase();

            // Unsubscribing and clearing the fields means one popup buys one base.
            newFloatieScreen.OnFinishHideAnimation -= OnCloseNewFloatiePopup;
            
            newMergeableBase = null;
            newFloatieScreen = null;
        }
    }

    void Update()
    {
        if (updatePositions)
        {
            for (int i = 0; i < mergeRows.Length; i++)
            {
                // Rows stack upward from basePosition, so row 2 sits 2 × rowSeparation above it,
                // and each row spreads its bases by columnSeparation.
                mergeRows[i].transform.position = basePosition + new Vector3(0, rowSeparation * i, 0);
                mergeRows[i].UpdateSeparation(columnSeparation);
            }
        }
    }
}
