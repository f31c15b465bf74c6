/*
 * Defines an Addressables reference typed to FloatiesAssetRefSO, and that asset, which returns the
 * default sprite stored for a given floatie index.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

[System.Serializable]
public class AssetReferenceFloatiesSO : AssetReferenceT<FloatiesAssetRefSO>
{
    public AssetReferenceFloatiesSO() : base() { }//empty constructor
}

[CreateAssetMenu(menuName = "Worlds/Floaties", fileName = "DefaultFloaties", order = 12)]
public class FloatiesAssetRefSO : ScriptableObject
{
    public FloatAssetRef[] Floaties;

    public Sprite GetFloatDefaultSprite(int floatIndex)
    {
        return Floaties[floatIndex].spriteReference;
    }
}
