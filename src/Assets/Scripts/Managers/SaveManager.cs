/*
 * Wraps PlayerPrefs with a load and save pair for each piece of player data, each under its own
 * constant key. Numbers and flags go through SaveInt and SaveBool, classes go through JsonUtility
 * via SaveJson and LoadJson, and dates are stored as tick strings. A missing key yields a default
 * value or a new object. The save helpers flush with PlayerPrefs.Save at once, except SaveDate,
 * which relies on a later flush.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saves and loads the player's data through the PlayerPrefs, as JSON for the classes.
/// Every Load gives the data of a new player when nothing was saved yet.
/// </summary>
public class SaveManager : Singleton<SaveManager>
{
    /// <summary>
    /// Each constant is a PlayerPrefs key; renaming one strands the data a player already saved
    /// under the old name.
    /// </summary>
    private const string FileDataVersionIdKey = "FileDataVersionId";
    private const string CurrentDiamondsKey = "CurrentDiamonds";
    private const string CurrentWorldIdKey = "CurrentWorldId";
    private const string WorldsDataKey = "WorldsData";
    private const string SubscriptionDailyGemDateKey = "SubscriptionDailyGemDate";
    private const string CurrentBatchKey = "CurrentBatch";
    private const string PinguTableKey = "PinguTable";
    private const string ChestInfoKey = "ChestInfo";
    private const string ChestInfoDateKey = "ChestInfoDate";
    private const string CollectiblesKey = "Collectibles";
    private const string CurrentMissionKey = "CurrentMission";
    private const string FishermanInfoKey = "FishermanInfo";
    private const string FishermanInfoDateKey = "FishermanInfoDate";
    private const string HasUsedFishermanKey = "HasUsedFisherman";
    private const string PuzzleDataKey = "PuzzleData";
    private const string SkinsInfoKey = "SkinsInfo";
    private const string MultipliersDataKey = "MultipliersData";
    private const string RemainingRouletteAdsKey = "RemainingRouletteAds";
    private const string RouletteRemainingTimeKey = "RouletteRemainingTime";
    private const string MusicOptionKey = "MusicOption";
    private const string FXOptionKey = "FXOption";
    private const string AccelerateHandTutorialKey = "AccelerateHandTutorial";
    private const string AccelerateTapTutorialKey = "AccelerateTapTutorial";
    private const string HasAccelerateMotorScooterKey = "HasAccelerateMotorScooter";
    private const string IntroRoomDataKey = "IntroRoomData";
    private const string FinishedIntroStateKey = "FinishedIntroState";
    private const string FinishedIntroKey = "FinishedIntro";

    #region Game data

    /// <summary>
    /// GetInt returns 0 for a missing key, so a new player reads version 0.
    /// </summary>
    public int LoadFileDataVersionId()
    {
        return PlayerPrefs.GetInt(FileDataVersionIdKey);
    }

    public void SaveFileDataVersionId(int versionId)
    {
        SaveInt(FileDataVersionIdKey, versionId);
    }

    /// <summary>
    /// Gives 0 diamonds for a new player, through GetInt's default.
    /// </summary>
    public int LoadCurrentDiamonds()
    {
        return PlayerPrefs.GetInt(CurrentDiamondsKey);
    }

    public void SaveCurrentDiamonds(int diamonds)
    {
        SaveInt(CurrentDiamondsKey, diamonds);
    }

    public int LoadCurrentWorldId()
    {
        // Defaults to world 0, the world that LoadWorldsData unlocks for a new player.
        return PlayerPrefs.GetInt(CurrentWorldIdKey);
    }

    public void SaveCurrentWorldId(int worldId)
    {
        SaveInt(CurrentWorldIdKey, worldId);
    }

    /// <summary>
    /// The worlds' data, a new player has the first world unlocked
    /// </summary>
    public List<SaveGame.WorldData> LoadWorldsData()
    {
        // The new player's list is not written here; it reaches PlayerPrefs only when
        // SaveWorldsData is called.
        if (!PlayerPrefs.HasKey(WorldsDataKey))
        {
            SaveGame.WorldData firstWorld = new SaveGame.WorldData();
            firstWorld.IdWorld = 0;
            firstWorld.IsUnlocked = true;
            return new List<SaveGame.WorldData>() { firstWorld };
        }

        // The list is unwrapped from WorldsDataList, the holder SaveWorldsData wrote it in.
        return JsonUtility.FromJson<WorldsDataList>(PlayerPrefs.GetString(WorldsDataKey)).worlds;
    }

    public void SaveWorldsData(List<SaveGame.WorldData> worlds)
    {
        SaveJson(WorldsDataKey, new WorldsDataList() { worlds = worlds });
    }

    public DateTime LoadSubscriptionDailyGemDate()
    {
        // Gives DateTime.MinValue to a player who never got the daily gem, so any real date
        // compares as later.
        return LoadDate(SubscriptionDailyGemDateKey, DateTime.MinValue);
    }

    public void SaveSubscriptionDailyGemDate(DateTime date)
    {
        SaveDate(SubscriptionDailyGemDateKey, date);
        // SaveDate does not flush, so this call writes the date to disk.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Deletes the whole save game
    /// </summary>
    public void ClearData()
    {
        // Removes every PlayerPrefs key, not only the ones listed here, so the next loads all
        // return new-player data.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
    }

    #endregion

    #region Batches

    /// <summary>
    /// The current batch; a new player has an empty batch 0 that waits the first key batch's time
    /// </summary>
    public Batch LoadCurrentBatch()
    {
        if (!PlayerPrefs.HasKey(CurrentBatchKey))
        {
            Batch firstBatch = new Batch();
            // Reads BatchController's batchData, so the BatchController instance must exist before
            // a new player's first load.
            firstBatch.ResetTimer(Singleton<BatchController>.Instance.batchData);
            return firstBatch;
        }

        SavedBatch savedBatch = JsonUtility.FromJson<SavedBatch>(PlayerPrefs.GetString(CurrentBatchKey));
        // The batch's BatchData list is rebuilt from the stored JSON strings, each turned back
        // into its own class by LoadBatchObject.
        savedBatch.batch.BatchData = savedBatch.batchObjects.ConvertAll(LoadBatchObject);
        return savedBatch.batch;
    }

    public void SaveCurrentBatch(Batch batch)
    {
        // Each batch object is kept with its own class, which the list of the base class would lose
        SavedBatch savedBatch = new SavedBatch();
        savedBatch.batch = batch;
        savedBatch.batchObjects = batch.BatchData.ConvertAll(batchObject => JsonUtility.ToJson(batchObject));
        SaveJson(CurrentBatchKey, savedBatch);
    }

    private static BatchObject LoadBatchObject(string json)
    {
        // The JSON is first read as the base class only to get its type, then read again as the
        // matching subclass. Any other type gives a plain BatchObject.
        switch (JsonUtility.FromJson<BatchObject>(json).type)
        {
            case BatchObject.BatchType.Penguin:
                return JsonUtility.FromJson<PenguinBatchObject>(json);
            case BatchObject.BatchType.Prize:
                return JsonUtility.FromJson<PrizeBatchObject>(json);
            default:
                return JsonUtility.FromJson<BatchObject>(json);
        }
    }

    public PinguTable LoadPinguTable()
    {
        return LoadJson<PinguTable>(PinguTableKey);
    }

    public void SavePinguTable(PinguTable table)
    {
        SaveJson(PinguTableKey, table);
    }

    public bool LoadHasAccelerateMotorScooter()
    {
        // False until it is first saved.
        return LoadBool(HasAccelerateMotorScooterKey, false);
    }

    public void SaveHasAccelerateMotorScooter(bool value)
    {
        SaveBool(HasAccelerateMotorScooterKey, value);
    }

    public bool LoadAccelerateHandTutorial()
    {
        return LoadBool(AccelerateHandTutorialKey, false);
    }

    public void SaveAccelerateHandTutorial(bool value)
    {
        SaveBool(AccelerateHandTutorialKey, value);
    }

    public int LoadAccelerateTapTutorial()
    {
        // A count of taps, 0 for a new player.
        return PlayerPrefs.GetInt(AccelerateTapTutorialKey);
    }

    public void SaveAccelerateTapTutorial(int timesTapped)
    {
        SaveInt(AccelerateTapTutorialKey, timesTapped);
    }

    #endregion

    #region Chest, collectibles, missions, puzzles

    public ChestInfo LoadChestInfo()
    {
        ChestInfo chestInfo = LoadJson<ChestInfo>(ChestInfoKey);
        // The date is kept apart from the JSON, under ChestInfoDateKey. When no date is saved, the
        // value read from the JSON, or a new ChestInfo's default, stays.
        chestInfo.initDateTime = LoadDate(ChestInfoDateKey, chestInfo.initDateTime);
        return chestInfo;
    }

    public void SaveChestInfo(ChestInfo chestInfo)
    {
        // SaveDate only sets the value, so it runs before SaveJson, whose PlayerPrefs.Save commits
        // the date and the JSON together.
        SaveDate(ChestInfoDateKey, chestInfo.initDateTime);
        SaveJson(ChestInfoKey, chestInfo);
    }

    public List<Collectible> LoadCollectibles()
    {
        // For a new player this is the empty list a new CollectiblesList starts with.
        return LoadJson<CollectiblesList>(CollectiblesKey).collectibles;
    }

    public void SaveCollectibles(List<Collectible> collectibles)
    {
        SaveJson(CollectiblesKey, new CollectiblesList() { collectibles = collectibles });
    }

    public Mission LoadCurrentMission()
    {
        return LoadJson<Mission>(CurrentMissionKey);
    }

    public void SaveCurrentMission(Mission mission)
    {
        SaveJson(CurrentMissionKey, mission);
    }

    public PuzzleData LoadPuzzleData()
    {
        return LoadJson<PuzzleData>(PuzzleDataKey);
    }

    public void SavePuzzlesData(PuzzleData data)
    {
        SaveJson(PuzzleDataKey, data);
    }

    public void ClearPuzzlesData()
    {
        // Removes only the puzzle key; the next LoadPuzzleData returns a new PuzzleData.
        PlayerPrefs.DeleteKey(PuzzleDataKey);
        PlayerPrefs.Save();
    }

    #endregion

    #region Fisherman

    public FishermanInfo LoadFishermanInfo()
    {
        FishermanInfo fishermanInfo = LoadJson<FishermanInfo>(FishermanInfoKey);
        // Same split as the chest: a saved date overrides the one in the JSON.
        fishermanInfo.initDateTime = LoadDate(FishermanInfoDateKey, fishermanInfo.initDateTime);
        return fishermanInfo;
    }

    public void SaveFishermanData(FishermanInfo info)
    {
        // As in SaveChestInfo, the date is set first so the flush inside SaveJson commits both.
        SaveDate(FishermanInfoDateKey, info.initDateTime);
        SaveJson(FishermanInfoKey, info);
    }

    public bool LoadHasUsedFisherman()
    {
        return LoadBool(HasUsedFishermanKey, false);
    }

    public void SaveHasUsedFisherman()
    {
        // Only ever stores true; in this class, only ClearData resets it.
        SaveBool(HasUsedFishermanKey, true);
    }

    #endregion

    #region Roulette

    /// <summary>
    /// 0 for a new player: the roulette then resets to its full time and ads
    /// </summary>
    public int LoadRemainingRouletteAds()
    {
        return PlayerPrefs.GetInt(RemainingRouletteAdsKey);
    }

    public void SaveRemainingRouletteAds(int ads)
    {
        SaveInt(RemainingRouletteAdsKey, ads);
    }

    public int LoadRouletteRemainingTime()
    {
        // Seconds, 0 when nothing was saved.
        return PlayerPrefs.GetInt(RouletteRemainingTimeKey);
    }

    public void SaveRouletteRemainingTime(int seconds)
    {
        SaveInt(RouletteRemainingTimeKey, seconds);
    }

    #endregion

    #region Skins, multipliers, options

    public SkinsData LoadSkinsInfo()
    {
        return LoadJson<SkinsData>(SkinsInfoKey);
    }

    public void SaveSkinsInfo(SkinsData data)
    {
        SaveJson(SkinsInfoKey, data);
    }

    public Dictionary<string, float> LoadMultipliersData()
    {
        MultipliersList multipliersList = LoadJson<MultipliersList>(MultipliersDataKey);
        Dictionary<string, float> multipliers = new Dictionary<string, float>();
        // Names and values are parallel lists, with index i of names paired to index i of values.
        // Add throws if a name repeats.
        for (int i = 0; i < multipliersList.names.Count; i++)
        {
            multipliers.Add(multipliersList.names[i], multipliersList.values[i]);
        }
        return multipliers;
    }

    public void SaveMultipliersData(Dictionary<string, float> multipliers)
    {
        MultipliersList multipliersList = new MultipliersList();
        // A dictionary's Keys and Values enumerate in matching order, so the two lists stay
        // paired.
        multipliersList.names.AddRange(multipliers.Keys);
        multipliersList.values.AddRange(multipliers.Values);
        SaveJson(MultipliersDataKey, multipliersList);
    }

    public bool LoadMusicOption()
    {
        // Music is on for a new player, and so are effects in LoadFXOption.
        return LoadBool(MusicOptionKey, true);
    }

    public void SaveMusicOption(bool on)
    {
        SaveBool(MusicOptionKey, on);
    }

    public bool LoadFXOption()
    {
        return LoadBool(FXOptionKey, true);
    }

    public void SaveFXOption(bool on)
    {
        SaveBool(FXOptionKey, on);
    }

    #endregion

    #region Intro

    public SaveGame.RoomData LoadIntroRoomData()
    {
        return LoadJson<SaveGame.RoomData>(IntroRoomDataKey);
    }

    public void SaveIntroRoomData(SaveGame.RoomData roomData)
    {
        SaveJson(IntroRoomDataKey, roomData);
    }

    public FinishedIntroState LoadFinishedIntroState()
    {
        // Casts the stored int back to the enum; a missing key gives 0, which is
        // FinishedIntroState.None.
        return (FinishedIntroState)PlayerPrefs.GetInt(FinishedIntroStateKey);
    }

    public void SaveFinishedIntroState(FinishedIntroState state)
    {
        SaveInt(FinishedIntroStateKey, (int)state);
    }

    /// <summary>
    /// Whether the player has seen the whole intro, read at start to choose the first scene
    /// </summary>
    public bool LoadFinishedIntro()
    {
        return LoadBool(FinishedIntroKey, false);
    }

    public void SaveFinishedIntro(bool finished)
    {
        SaveBool(FinishedIntroKey, finished);
    }

    #endregion

    #region Helpers

    private static void SaveInt(string key, int value)
    {
        // Each int save flushes to disk at once, so the value is kept even if the game stops right
        // after.
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    private static bool LoadBool(string key, bool defaultValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }
        // Any stored int other than 1 reads as false.
        return PlayerPrefs.GetInt(key) == 1;
    }

    private static void SaveBool(string key, bool value)
    {
        SaveInt(key, value ? 1 : 0);
    }

    private static T LoadJson<T>(string key) where T : new()
    {
        if (!PlayerPrefs.HasKey(key))
        {
            // The new() constraint allows this: data never saved starts from the type's default
            // constructor.
            return new T();
        }
        return JsonUtility.FromJson<T>(PlayerPrefs.GetString(key));
    }

    private static void SaveJson(string key, object data)
    {
        // The flush also commits any earlier unflushed SetString, such as SaveDate's.
        PlayerPrefs.SetString(key, JsonUtility.ToJson(data));
        PlayerPrefs.Save();
    }

    // JsonUtility cannot write a DateTime, so dates are kept as ticks
    private static DateTime LoadDate(string key, DateTime defaultDate)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultDate;
        }
        // The ticks are read back without a DateTimeKind, so the date returns as Unspecified
        // whatever kind was saved. long.Parse throws if the stored string is not a number.
        return new DateTime(long.Parse(PlayerPrefs.GetString(key)));
    }

    private static void SaveDate(string key, DateTime date)
    {
        // Does not call PlayerPrefs.Save. Callers flush: SaveSubscriptionDailyGemDate calls it
        // directly, and the chest and fisherman saves flush through SaveJson.
        PlayerPrefs.SetString(key, date.Ticks.ToString());
    }

    // JsonUtility cannot write a bare list or a dictionary, so they go in these holders

    [Serializable]
    private class WorldsDataList
    {
        /// <summary>
        /// Starts empty, so a missing or empty JSON field still gives a list.
        /// </summary>
        public List<SaveGame.WorldData> worlds = new List<SaveGame.WorldData>();
    }

    [Serializable]
    private class CollectiblesList
    {
        public List<Collectible> collectibles = new List<Collectible>();
    }

    [Serializable]
    private class MultipliersList
    {
        public List<string> names = new List<string>();
        public List<float> values = new List<float>();
    }

    [Serializable]
    private class SavedBatch
    {
        /// <summary>
        /// Holds the batch's own serialized fields; its BatchData list is replaced on load from
        /// batchObjects.
        /// </summary>
        public Batch batch;
        /// <summary>
        /// One JSON string for each batch object, in the same order as batch.BatchData.
        /// </summary>
        public List<string> batchObjects = new List<string>();
    }

    #endregion
}
