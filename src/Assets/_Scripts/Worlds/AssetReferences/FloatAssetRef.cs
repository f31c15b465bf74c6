using System;
using UnityEngine;

/// <summary>
/// One floatie of a world: its sprite and the save data it starts with
/// </summary>
[Serializable]
public class FloatAssetRef
{
    public Sprite spriteReference;
    public SaveGame.MergeBaseData DefaultSaveData;
}
