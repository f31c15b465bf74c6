/// <summary>
/// Reward type of a promo code bundle
/// </summary>
public enum eNetRewardType
{
    COINS,
    GEMS
}
