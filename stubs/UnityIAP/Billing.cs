// Stand-in for Unity IAP (UnityEngine.Purchasing): a billing service that answers unpaid unless a test's own call sets it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public string id { get; private set; }

        public ProductType type { get; private set; }
    }

    public class Product
    {
        public Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        public ProductDefinition definition { get; private set; }
    }

    public static class BillingStandIn
    {
        // Set only by tests.
        public static bool PurchasesSucceed;
        public static List<string> ActiveSubscriptions = new List<string>();

        // The product ids asked for, in order.
        public static List<string> Requests = new List<string>();

        // Answers at once: onFailed("unpaid") unless a test set PurchasesSucceed.
        public static void Purchase(ProductDefinition product, Action<Product> onPurchased, Action<string> onFailed)
        {
            Requests.Add(product.id);
            if (PurchasesSucceed)
            {
                onPurchased?.Invoke(new Product(product));
            }
            else
            {
                onFailed?.Invoke("unpaid");
            }
        }

        public static bool IsSubscribed(string productId)
        {
            return ActiveSubscriptions.Contains(productId);
        }
    }
}
