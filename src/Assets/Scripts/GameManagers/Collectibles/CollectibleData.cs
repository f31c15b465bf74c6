/*
 * Static definition of a collectible, matched by id, with its texts and an addressable reference
 * to its sprite.
 */
using System;
using UnityEngine.AddressableAssets;

[Serializable]
public class CollectibleData
{
    public int id;
    public string collectibleName;
    public string collectibleDescription;
    public AssetReference spriteReferenceHD;
}
