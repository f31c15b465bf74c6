/*
 * Egg data asset created from the editor menu; PinguEggBehavior reads its id and order and loads
 * the addressable sprite exposed by SpriteReference.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

[CreateAssetMenu(fileName = "DefaultEgg", menuName = "PenguinsData/Egg", order = 2)]
public class EggSO : ScriptableObject
{
    //Variables in the SO
    public int id;
    public int order;
    public string eggName;
    public string eggDescription;

    public PenguinCategorySO category;
    
    [SerializeField] private AssetReference spriteReferenceHD;

    public AssetReference SpriteReference
    {
        get => spriteReferenceHD;
    }
}
