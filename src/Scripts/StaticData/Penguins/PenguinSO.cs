/*
 * Penguin data asset created from the editor menu; PinguBehavior reads its id, order and prices,
 * and ScooterObject loads SpriteReference for the penguin of a given order.
 */
using Google2u;
using UnityEngine;
using UnityEngine.AddressableAssets;

[CreateAssetMenu(fileName = "DefaultPenguin", menuName = "PenguinsData/Penguin", order = 1)]
public class PenguinSO : ScriptableObject
{
    //Variables in the SO
    public int id;
    public int order;

    public Penguins.rowIds penguinName;
    public Penguins.rowIds penguinDescription;

    public PenguinCategorySO category;

    public int coinBuyBasePrice;
    public int diamondBuyBasePrice;
    public int salePrice;
    public int entryPayment;


    [SerializeField] private AssetReference spriteReferenceHD;

    /// <summary>
    /// Second sprite reference, exposed separately as SpriteUIReference.
    /// </summary>
    [SerializeField] private AssetReference spriteUIReferenceHD;

    public AssetReference SpriteReference
    {
        get => spriteReferenceHD;
    }
    public AssetReference SpriteUIReference
    {
        get => spriteUIReferenceHD;
    }
}
