/*
 * Base for purchasable upgrades whose prices and values come from an UpgradeDataSO. An upgrade is
 * leveled when maxActivatedTimes is 0, where each purchase advances currentLevelId up to
 * levels.Length. It is reactivable when maxActivatedTimes is above 0, where each purchase adds to
 * activatedTimes while the level stays put. PurchaseUpgrade checks CanBePurchasedBy, charges the
 * currency, advances the right counter and then calls the subclass's OnPurchasedUpgrade. Init
 * resets the counters, and ElapseSeconds lets subclasses react to time.
 */
using UnityEngine;

public abstract class UpgradeBase : MonoBehaviour
{
    private string _type_key = "type";
    private string _value_key = "value";

    #region public

    public UpgradeDataSO data;

    public int currentLevelId;
    public int activatedTimes;
    public bool isUpgradeActived;
    public string typeKey => _type_key;
    public string valueKey => _value_key;
 

    #endregion


    /// <summary>
    /// Called by UpgradesController with one second at a time.
    /// </summary>
    public abstract void ElapseSeconds(int seconds);

    /// <summary>
    /// Resets the counters without touching data, then posts ON_UPGRADE_INITIALIZATION with this
    /// upgrade as sender.
    /// </summary>
    public virtual void Init()
    {
        currentLevelId = 0;
        activatedTimes = 0;
        isUpgradeActived = false;

        //send notification of upgrade initialized (useful when update panel from the beginning of scene)
        GlobalData.Notification notification = new GlobalData.Notification();
        notification.sender = this;
        Singleton<NotificationsManager>.Instance.PostNotification(notification, GlobalData.GAME_EVENTS.ON_UPGRADE_INITIALIZATION);
    }

    /// <summary>
    /// Is called when buys the upgrade
    /// </summary>
    /// <param name="type"></param>
    public void PurchaseUpgrade(GlobalData.CURRENCY_TYPE type)
    {
        //can't buy if has max level
        if (MaxLevelReached)
        {
            Debug.LogError("Upgrade: " + data.name + " cant be purchased by: " + type + ", max level for upgrade is reached");
            return;
        }

        if (!CanBePurchasedBy(type))
        {
            Debug.Log("Upgrade: " + data.name + " cant be purchased by: " + type);
            return;
        }

        // Prices come from the current level before any counter moves; SeeAd charges nothing.
        switch (type)
        {
            case GlobalData.CURRENCY_TYPE.Coins:
                Singleton<CurrencyManager>.Instance.RemoveCoins(data.levels[currentLevelId].coinPrice);
                break;
            case GlobalData.CURRENCY_TYPE.Diamonds:
                Singleton<CurrencyManager>.Instance.RemoveGems(data.levels[currentLevelId].diamondPrice);
                break;
            case GlobalData.CURRENCY_TYPE.SeeAd:
                break;
        }

        if (IsUpgradeReactivable)
        {
            activatedTimes++;
        }
        else
        {
            currentLevelId++;
        }

        // Runs after the counter moves, so a leveled subclass finds the level just bought at
        // currentLevelId - 1.
        OnPurchasedUpgrade();
    }

    /// <summary>
    /// Check if is purchasable, can need check stats, coins, diamonds, etc
    /// </summary>
    /// <param name="type">Is the currency type to be used for make a purchase</param>
    /// <returns></returns>
    public bool CanBePurchasedBy(GlobalData.CURRENCY_TYPE type)
    {
        bool ret = false;

        // Reactivable upgrades skip the level cap and are limited instead by activatedTimes
        // against maxActivatedTimes.
        if (MaxLevelReached && !IsUpgradeReactivable)
        {
            return ret;
        }

        if (IsUpgradeReactivable && !CanBeReactivated)
        {
            return ret;
        }

        int coins = Singleton<CurrencyManager>.Instance.TotalCoins;
        int diamonds = Singleton<CurrencyManager>.Instance.Gems;

        switch (type)
        {
            case GlobalData.CURRENCY_TYPE.Coins:
                if (SellForCoins)
                    ret = coins >= data.levels[currentLevelId].coinPrice;
                break;
            case GlobalData.CURRENCY_TYPE.Diamonds:
                if (SellForDiamonds)
                    ret = diamonds >= data.levels[currentLevelId].diamondPrice;
                break;
            case GlobalData.CURRENCY_TYPE.SeeAd:
                ret = SellForAds;
                break;
            default:
                break;
        }

        return ret;
    }

    #region protected
    /// <summary>
    /// A callback to perform any operation when effect is purchased
    /// </summary>
    protected abstract void OnPurchasedUpgrade();

    /// <summary>
    /// Checks if upgrade has reached max level
    /// </summary>
    public bool MaxLevelReached => currentLevelId == MaxLevel;

    protected UpgradeLevel CurrentLevel
    {
        get
        {
            // Out-of-range ids log an error and return a zero-valued level instead of throwing.
            if (currentLevelId < 0 || currentLevelId >= data.levels.Length)
            {
                Debug.LogError("Something wrong happended, Error with current level id: " + currentLevelId);
                return new UpgradeLevel();
            }
            return data.levels[currentLevelId];
        }
    }
    protected bool SellForCoins => data.sellForCoins;
    protected bool SellForDiamonds => data.sellForDiamonds;
    protected bool SellForAds => data.sellForAds;
    protected int MaxLevel => data.levels.Length;

    /// <summary>
    /// maxActivatedTimes above zero selects the reactivable mode throughout this class.
    /// </summary>
    protected bool IsUpgradeReactivable => data.maxActivatedTimes > 0;
    protected bool CanBeReactivated => activatedTimes < data.maxActivatedTimes;

    #endregion


}
