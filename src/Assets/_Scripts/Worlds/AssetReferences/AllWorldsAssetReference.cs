using UnityEngine;
using UnityEngine.AddressableAssets;

[System.Serializable]
public class AssetReferenceWorldSO : AssetReferenceT<WorldAssetRefSO> 
{
    /// <summary>
    /// Non-generic subclass so Unity can serialize the reference and show it in the inspector.
    /// </summary>
    public AssetReferenceWorldSO() : base() { }//empty constructor 
}

[CreateAssetMenu(menuName = "Worlds/AllWorldsData", fileName = "AllWorldsFile", order = 9)]
public class AllWorldsAssetRefSO : ScriptableObject
{
    public AssetReferenceWorldSO[] WorldsReferences;

    // Used with addressables to get the world reference by its id without load unnecessary the other worlds
    public AssetReferenceWorldSO GetWorldReferenceById(int worldId)
    {
        // worldId is a direct array index; a value outside the array throws
        // IndexOutOfRangeException.
        return WorldsReferences[worldId];
    }
}
