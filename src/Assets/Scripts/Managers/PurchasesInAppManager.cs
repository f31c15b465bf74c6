using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys the store's products through the billing service
/// </summary>
public class PurchasesInAppManager : Singleton<PurchasesInAppManager>
{
    public delegate void ON_PRODUCT_TRANSACTION_FINISH(string productId, StoreProduct productType, Product purchasedProduct);
    public event ON_PRODUCT_TRANSACTION_FINISH OnProductPurchased;
    public event Action PurchaseFail;

    public int coinsInGemBundle = 1000;

    public void BuyProduct(StoreProduct product)
    {
        ProductDefinition definition = new ProductDefinition(product.ToString(), ProductType.Consumable);

        BillingStandIn.Purchase(definition,
            purchasedProduct =>
            {
                OnProductPurchased?.Invoke(purchasedProduct.definition.id, product, purchasedProduct);
            },
            reason =>
            {
                Debug.Log("Purchase of " + product + " failed: " + reason);
                PurchaseFail?.Invoke();
            });
    }
}
