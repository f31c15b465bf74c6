/*
 * Owns the saved skin state and the loaded skin asset. On start it loads the saved data, unlocks
 * the Iceberg skin, loads the current skin's asset from Resources and then raises SkinsLoaded. The
 * skin components read CurrentSkinSO only inside that event. ChangeSkin saves the new choice and
 * reloads the asset the same way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;

public class SkinsController : MonoBehaviour
{
    public static SkinsController instance;
    public SkinsData SkinsData { get; private set; }

    public SkinSO CurrentSkinSO { get; private set; }

    public event OnSkinsLoaded SkinsLoaded;

    void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        SkinsData = SaveManager.Instance.LoadSkinsInfo();

        UnlockSkin(GlobalData.SkinsID.ICEBERG);

        StartCoroutine(LoadSkinsSO());
    }

    public void UnlockSkin(GlobalData.SkinsID skinToUnlock)
    {
        if(!SkinsData.purchasedSkins.Contains(skinToUnlock))
        {
            SkinsData.purchasedSkins.Add(skinToUnlock);
            SaveManager.Instance.SaveSkinsInfo(SkinsData);
        }
    }

    public void ChangeSkin(GlobalData.SkinsID newSkin)
    {
        // Switching to a skin that is not purchased does nothing: there is no save, no reload and
        // no event.
        if(!SkinsData.purchasedSkins.Contains(newSkin))
        {
            return;
        }

        SkinsData.currentSkinId = newSkin;
        SaveManager.Instance.SaveSkinsInfo(SkinsData);
        StartCoroutine(LoadSkinsSO());
    }

    public void ChangeToIceberg()
    {
        ChangeSkin(GlobalData.SkinsID.ICEBERG);
    }

    public void ChangeToDefault()
    {
        ChangeSkin(GlobalData.SkinsID.DEFAULT);
    }

    IEnumerator LoadSkinsSO()
    {
        // The path is Skins/ plus the enum name; for example, ICEBERG loads Skins/ICEBERG.
        var request = Resources.LoadAsync<SkinSO>($"Skins/{SkinsData.currentSkinId.ToString()}");

        while(!request.isDone)
        {
            yield return null;
        }

        CurrentSkinSO = request.asset as SkinSO;

        SkinsLoaded?.Invoke();
    }

    public delegate void OnSkinsLoaded();
}
