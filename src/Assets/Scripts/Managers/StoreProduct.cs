/// <summary>
/// The gem products of the store; the value of each is the gems it gives
/// </summary>
public enum StoreProduct
{
    SmallGemProduct = 5,
    GemsBundle = 7,
    MediumGemProduct = 10,
    LargeGemProduct = 15
}
