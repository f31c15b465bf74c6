/*
 * Registers every StoreProduct value as a consumable product, plus the VIP pass as a subscription,
 * and starts Unity IAP in Start. Once the store answers through OnInitialized, StoreController is
 * set and BuyProduct can start purchases. A completed purchase raises OnProductPurchased, and a
 * failed one raises PurchaseFail.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys the store's products through Unity IAP, and holds the store's answer for the VIP pass
/// </summary>
public class PurchasesInAppManager : Singleton<PurchasesInAppManager>, IStoreListener
{
    public delegate void ON_PRODUCT_TRANSACTION_FINISH(string productId, StoreProduct productType, Product purchasedProduct);
    public event ON_PRODUCT_TRANSACTION_FINISH OnProductPurchased;
    public event Action PurchaseFail;

    public int coinsInGemBundle = 1000;

    /// <summary>
    /// The store's products, once it has answered
    /// </summary>
    public IStoreController StoreController { get; private set; }

    private void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Product ids are the enum names, which lets ProcessPurchase parse an id back into a
        // StoreProduct.
        foreach (StoreProduct product in Enum.GetValues(typeof(StoreProduct)))
        {
            builder.AddProduct(product.ToString(), ProductType.Consumable);
        }
        builder.AddProduct(SubscriptionsController.VipPassProductId, ProductType.Subscription);

        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyProduct(StoreProduct product)
    {
        // StoreController stays null until OnInitialized runs, so calling this earlier, or after
        // OnInitializeFailed, throws.
        StoreController.InitiatePurchase(product.ToString());
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("The store did not initialize: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        Product product = e.purchasedProduct;
        // Enum.Parse throws ArgumentException for an id that matches no StoreProduct name.
        OnProductPurchased?.Invoke(product.definition.id, (StoreProduct)Enum.Parse(typeof(StoreProduct), product.definition.id), product);
        // Complete tells Unity IAP the purchase is handled, so it is not delivered again;
        // listeners must grant the product while handling the event.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + reason);
        PurchaseFail?.Invoke();
    }
}
