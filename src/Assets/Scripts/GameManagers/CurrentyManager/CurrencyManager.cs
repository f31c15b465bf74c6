/*
 * Holds the player's coins and gems and raises CoinsChanged or GemsChanged with the new total and
 * the amount after every change. Coins live in a CoinsData object taken from the world save when a
 * world finishes loading. Gems are read from GameDataManager.Diamonds at that point and written
 * back to it on each change. Consumable in-app purchases add gems, and gems convert to coins at a
 * fixed ratio.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Debug = UnityEngine.Debug;

public class CurrencyManager : Singleton<CurrencyManager>
{
    public delegate void OnCurrencyChange(int newCurrency, int amount);

    public event OnCurrencyChange CoinsChanged;
    public event OnCurrencyChange GemsChanged;

    public CoinsData coinsData;
    public int Gems { get; private set; }

    private float
        currentMultiplier = 1; //Updated when a change in multipliers occur
    /// <summary>
    /// Coins given for one gem by ConvertGemsToCoins.
    /// </summary>
    public int gemsToCoinsRatio = 100;

    private void Awake()
    {
        // Listeners are attached in Awake, so PurchasesInAppManager.Instance must already exist by
        // then.
        AddListeners();
    }

    private void AddListeners()
    {
        GameDataManager.OnStartChangingWorld +=
            new Action(OnStartChangingWorld);
        GameDataManager.OnEndLoadingWorld +=
            new Action(OnEndLoadingWorld);
        PurchasesInAppManager.Instance.OnProductPurchased +=
            new PurchasesInAppManager.ON_PRODUCT_TRANSACTION_FINISH(
                OnPurchaseCompleted);
    }

    void OnStartChangingWorld()
    {
    }

    void OnPurchaseCompleted(string productId, StoreProduct productType,
                            Product purchasedProduct)
    {
        if (purchasedProduct.definition.type == ProductType.Consumable)
        {
            // The gem count is the product enum's underlying integer value; a GemsBundle also adds
            // coinsInGemBundle coins. Non-consumable products add nothing here.
            int idEnumValue = (int)productType;
            AddGems(idEnumValue);
            if (productType == StoreProduct.GemsBundle)
                AddCoins(PurchasesInAppManager.Instance.coinsInGemBundle);
        }
    }

    void OnEndLoadingWorld()
    {
        this.coinsData = Singleton<GameDataManager>.Instance.GetWorldSavedData().CoinsData;
        Gems = Singleton<GameDataManager>.Instance.Diamonds;
    }

    void GetCurrentMultipliers()
    {
        currentMultiplier = MultiplierController.instance.GetTotalMultipliers();
    }

    public int TotalCoins
    {
        get { return coinsData.totalCoins; }
    }

    public bool CanConvertGems
    {
        get { return Gems > 0; }
    }

    public void AddCoins(int coins)
    {
        coinsData.totalCoins += coins;
        // The amount is positive for both adding and removing, so its sign does not tell listeners
        // the direction.
        CoinsChanged?.Invoke(coinsData.totalCoins, coins);
    }

    public void RemoveCoins(int coins)
    {
        // No lower bound: removing 150 from 100 coins leaves -50, so callers check HasEnoughCoins
        // first.
        coinsData.totalCoins -= coins;
        CoinsChanged?.Invoke(coinsData.totalCoins, coins);
    }

    public void AddGems(int gemsAmount = 1)
    {
        this.Gems += gemsAmount;
        Singleton<GameDataManager>.Instance.Diamonds = Gems;
        GemsChanged?.Invoke(this.Gems, gemsAmount);
    }

    public void RemoveGems(int gemsAmount = 1)
    {
        this.Gems -= gemsAmount;
        // Gems clamp at zero, yet the event reports the requested amount: 3 gems minus 5 gives 0
        // with amount 5.
        if (this.Gems < 0)
        {
            this.Gems = 0;
        }
        Singleton<GameDataManager>.Instance.Diamonds = Gems;
        GemsChanged?.Invoke(this.Gems, gemsAmount);
    }

    public bool HasEnoughCoins(int coinsAmount)
    {
        return coinsData.totalCoins >= coinsAmount;
    }

    public bool HasEnoughGems(int gemsAmount)
    {
        return this.Gems >= gemsAmount;
    }

    public void RemoveByType(int amount, GlobalData.CURRENCY_TYPE currencyType)
    {
        if (currencyType == GlobalData.CURRENCY_TYPE.Coins)
        {
            RemoveCoins(amount);
        }
        else if (currencyType == GlobalData.CURRENCY_TYPE.Diamonds)
        {
            RemoveGems(amount);
        }
        else
        {
            // Other currency types are left untouched; only an error is logged.
            Debug.LogError("Cant remove currency for type: " + currencyType);
        }
    }

    public bool ConvertGemsToCoins()
    {
        // One gem becomes gemsToCoinsRatio coins (100 by default), with GemsChanged firing before
        // CoinsChanged; with no gems it returns false.
        if (CanConvertGems)
        {
            RemoveGems();
            AddCoins(this.gemsToCoinsRatio);
            return true;
        }

        return false;
    }

    void OnMulitplierChange()
    {
        currentMultiplier = MultiplierController.instance.GetTotalMultipliers();
    }

    public int GetCurrencyByType(GlobalData.CURRENCY_TYPE currencyType)
    {
        if (currencyType == GlobalData.CURRENCY_TYPE.Coins)
        {
            return this.TotalCoins;
        }
        else if (currencyType == GlobalData.CURRENCY_TYPE.Diamonds)
        {
            return this.Gems;
        }

        // Any other type reads as 0.
        return 0;
    }
}
