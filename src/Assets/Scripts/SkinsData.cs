/*
 * Saved skin state. A fresh instance starts with the Default skin selected and already in the
 * purchased list.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SkinsData
{
    public GlobalData.SkinsID currentSkinId;
    public List<GlobalData.SkinsID> purchasedSkins;

    public SkinsData()
    {
        currentSkinId = GlobalData.SkinsID.DEFAULT;

        purchasedSkins = new List<GlobalData.SkinsID>();
        purchasedSkins.Add(GlobalData.SkinsID.DEFAULT);
    }
}
