/*
 * Intro-scene counterpart of GameDataManager. It loads the intro room data and the finished-intro
 * state from SaveManager, then loads the intro world's addressable assets, sets LoadedIntroData
 * and raises OnEndLoadingIntro. The same data is saved on pause, stamped with GameDataManager's
 * version id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement;

public class IntroDataManager : Singleton<IntroDataManager>
{
    public int LoadedFileVersion;
    public bool LoadedIntroData;
    public FinishedIntroState finishedIntroState;
    public SaveGame.RoomData RoomData;
    [SerializeField] private AssetReferenceWorldSO introWorldAssetReference;
    [SerializeField] private WorldAssetRefSO introAssetReferences;

    /// <summary>
    /// Shares the version constant so intro and main saves carry the same file version.
    /// </summary>
    public int CurrentGameVersionId { get => GameDataManager.CurrentGameVersionId; }
    public static event Action OnEndLoadingIntro;

    public IEnumerator LoadIntroData()
    {
        LoadedFileVersion = SaveManager.Instance.LoadFileDataVersionId();

        RoomData = SaveManager.Instance.LoadIntroRoomData();
        finishedIntroState = SaveManager.Instance.LoadFinishedIntroState();

        yield return LoadIntroReferenceCoroutine();
    }

    public void SaveIntroData()
    {
        // Skipped before the intro assets finish loading, so an early pause does not write
        // unloaded data.
        if (!LoadedIntroData) return;

        SaveManager.Instance.SaveFileDataVersionId(CurrentGameVersionId);

        SaveManager.Instance.SaveIntroRoomData(RoomData);
        SaveManager.Instance.SaveFinishedIntroState(finishedIntroState);
    }

    public IEnumerator LoadIntroReferenceCoroutine()
    {
        IAsyncOperation<WorldAssetRefSO> loadingWorldAssetOp = introWorldAssetReference.LoadAsset<WorldAssetRefSO>();
        yield return loadingWorldAssetOp;
        introAssetReferences = loadingWorldAssetOp.Result;

        yield return introAssetReferences.LoadAllCoroutine();
        // Set only after every intro asset has loaded.
        LoadedIntroData = true;

        OnEndLoadingIntro?.Invoke();
    }

    public WorldAssetRefSO IntroAssetReference => introAssetReferences;

    public IEnumerator Start()
    {
        //Start Load All
        yield return LoadIntroData();
    }

    public void OnApplicationPause(bool pause)
    {
        if(pause)
        {
            SaveIntroData();
        }
    }

    public override void OnApplicationQuit()
    {
    }
}
