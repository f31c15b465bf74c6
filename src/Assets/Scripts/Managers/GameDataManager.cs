/*
 * Loads and saves player progress (file version, diamonds, the subscription gem date and per-world
 * data) through SaveManager, and loads the addressable assets of the current world. Start runs
 * LoadAllData, which loads the index of all world references, then the saved world list indexed by
 * id, then the current world's assets through LoadWorldCoroutine. That coroutine raises
 * OnStartChangingWorld and OnEndLoadingWorld around the swap. LoadedWorldData gates saving and
 * badge display. Data is saved on pause, and on resume, as well as five seconds after loading, it
 * checks whether the daily VIP gem screen should open.
 */
using System;
using Papae.UnitySDK.Managers;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.ResourceManagement;
using UnityEngine.AddressableAssets;

/// <summary>
/// This is the game data manager it manages the saved data that is stored for the player, like
/// worlds and the player's diamonds
/// </summary>
public class GameDataManager : Singleton<GameDataManager>
{
    //Const
    public const int CurrentGameVersionId = 3;

    public int LoadedFileVersion;
    public bool LoadedWorldData;
    public static event Action OnStartChangingWorld;
    public static event Action OnEndLoadingWorld;

    public IEnumerator LoadAllData()
    {
        LoadedFileVersion = SaveManager.Instance.LoadFileDataVersionId();

        diamonds = SaveManager.Instance.LoadCurrentDiamonds();
        subscriptionDailyGemDate = SaveManager.Instance.LoadSubscriptionDailyGemDate();

        // This must finish before LoadWorldCoroutine, which reads allWorldsAssetReference.
        yield return LoadAllWorldsReferenceCoroutine();
        currentWorldId = SaveManager.Instance.LoadCurrentWorldId();
		WorldsData = SaveManager.Instance.LoadWorldsData();
        // ToDictionary throws if two saved worlds share an IdWorld; the list and dictionary hold
        // the same WorldData objects.
        WorldsDictionary = WorldsData.ToDictionary(x => x.IdWorld, x => x);

        yield return LoadWorldCoroutine(currentWorldId);
        // This needs to happen after Subscriptions are actually checked
        Invoke(nameof(CheckForSubscriptionDay), 5f);
    }

    public void SaveAllData()
    {
        // Skipped until a world is loaded, so a pause during loading does not overwrite the save
        // with defaults.
        if (!LoadedWorldData) return;

        // With this flag set, a save clears all data instead of writing it.
        if (CanDeleteSaveGame)
        {
            SaveManager.Instance.ClearData();
            return;
        }

        SaveManager.Instance.SaveFileDataVersionId(CurrentGameVersionId);
        SaveManager.Instance.SaveCurrentWorldId(CurrentWorldId);
        SaveManager.Instance.SaveCurrentDiamonds(Diamonds);
        SaveManager.Instance.SaveWorldsData(WorldsData);
    }

    //Currency
    private int diamonds;

    private DateTime subscriptionDailyGemDate;

    public int Diamonds { get => diamonds; set => diamonds = value; }

    //Worlds
    public List<SaveGame.WorldData> WorldsData;
    private Dictionary<int, SaveGame.WorldData> WorldsDictionary;
    /// <summary>
    /// Stays -1 until a world has been loaded.
    /// </summary>
    private int currentWorldId = -1;

    // NOTE: This is for testing only
    public bool CanDeleteSaveGame;

    //Addressables
    [SerializeField] private AllWorldsAssetRefSO allWorldsAssetReference; //Reference to find the addressable links
    [SerializeField] private WorldAssetRefSO currentWorldAssetReferences; //Addressable objects of the current world

    private const string AllWorldsAddressName = "AllWorldsFile";

    public IEnumerator LoadWorldCoroutine(int worldId)
    {
        // Fires only when leaving a loaded world, not on the first load.
        if (LoadedWorldData)
            OnStartChangingWorld?.Invoke();
        // While this is false, SaveAllData does nothing and UIReminderIconController hides its
        // icons.
        LoadedWorldData = false;
        
        IAsyncOperation<WorldAssetRefSO> loadingWorldAssetOp = allWorldsAssetReference.GetWorldReferenceById(worldId).LoadAsset<WorldAssetRefSO>();
        yield return loadingWorldAssetOp;
        currentWorldAssetReferences = loadingWorldAssetOp.Result;

        yield return currentWorldAssetReferences.LoadAllCoroutine();
        // The id changes only after the new assets are loaded, so CurrentWorldId still reports the
        // old world during the load.
        currentWorldId = worldId;
        LoadedWorldData = true;

        OnEndLoadingWorld?.Invoke();
    }

    public void UnlockWorld(int worldId)
    {
        // A new entry is added to both the list and the dictionary so they stay in step; the list
        // is what SaveAllData writes.
        if (!WorldsDictionary.ContainsKey(worldId))
        {
            SaveGame.WorldData newWorldData = new SaveGame.WorldData();
            newWorldData.IdWorld = worldId;
            WorldsData.Add(newWorldData);
            WorldsDictionary.Add(worldId, newWorldData);
        }
        WorldsDictionary[worldId].IsUnlocked = true;
    }

    public SaveGame.WorldData GetWorldSavedData()
    {
        return GetWorldSavedDataById(CurrentWorldId);
    }
    
    public SaveGame.WorldData GetWorldSavedDataById(int worldId)
    {
        // The dictionary indexer throws for an unknown id; IsWorldUnlocked is the check that does
        // not throw.
        return WorldsDictionary[worldId];
    }

    public bool IsWorldUnlocked(int worldId)
    {
        if (WorldsDictionary.ContainsKey(worldId) && WorldsDictionary[worldId].IsUnlocked)
            return true;
        return false;
    }
    
    public int CurrentWorldId { get => currentWorldId; }

    public IEnumerator LoadAllWorldsReferenceCoroutine()
    {
        IAsyncOperation<AllWorldsAssetRefSO> loadAllWorldsOp = Addressables.LoadAsset<AllWorldsAssetRefSO>(AllWorldsAddressName);
        yield return loadAllWorldsOp;
        //Get the equivalent world
        allWorldsAssetReference = loadAllWorldsOp.Result;
    }

    public WorldAssetRefSO CurrentWorldAssetReferences => currentWorldAssetReferences;

    public IEnumerator Start()
    {
        //Start Load All
        yield return LoadAllData();
    }

    public void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            SaveAllData();
        }
        else
        {
            CheckForSubscriptionDay();
        }
    }

    /// <summary>
    /// Empty, so quitting triggers no save from this class; here SaveAllData runs only on pause.
    /// </summary>
    public override void OnApplicationQuit()
    {
    }

    /// <summary>
    /// True only if the subscriptions controller exists and is initialized, the subscription is
    /// active, and the stored date is before today. Example: a date of yesterday gives true, and
    /// after ResetSubscriptionGemDate it stays false until the next day.
    /// </summary>
    private bool ADayHasPassed()
    {
        if(Singleton<SubscriptionsController>.Instance == null)
        {
            return false;
        }
        return (Singleton<SubscriptionsController>.Instance.Initialized &&
            Singleton<SubscriptionsController>.Instance.IsActiveSubscription &&
            subscriptionDailyGemDate < DateTime.Today);
    }

    public void ResetSubscriptionGemDate()
    {
        // Stored at once so a restart on the same day does not offer the gems again.
        subscriptionDailyGemDate = DateTime.Today;
        SaveManager.Instance.SaveSubscriptionDailyGemDate(subscriptionDailyGemDate);
    }

    private void CheckForSubscriptionDay()
    {
        if (ADayHasPassed())
        {
            MenuController.instance.ShowScreen(MenuScreenId.DailyGemsVip, 0.3f);
        }
    }
}
