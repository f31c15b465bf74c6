// Stand-in for Unity IAP (UnityEngine.Purchasing): a store that fails every purchase and holds no receipt unless a test's own call sets it.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, Subscription }

    public enum PurchaseProcessingResult { Complete }

    public enum PurchaseFailureReason { PaymentDeclined }

    public enum InitializationFailureReason { PurchasingUnavailable }

    public interface IPurchasingModule
    {
    }

    public interface IExtensionProvider
    {
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(string productId);
    }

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

        public bool hasReceipt
        {
            get { return BillingStandIn.ActiveSubscriptions.Contains(definition.id); }
        }
    }

    public class ProductCollection
    {
        internal List<Product> m_Products = new List<Product>();

        public Product WithID(string id)
        {
            return m_Products.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal ProductCollection m_Products = new ProductCollection();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            // The modules are ignored; Unity uses them to choose the store.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_Products.m_Products.Add(new Product(new ProductDefinition(id, type)));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        // The stand-in's store answers at once.
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // Extensions are passed as null, where Unity gives the listener an extension provider.
            listener.OnInitialized(new BillingStandIn(listener, builder.m_Products), null);
        }
    }

    public class BillingStandIn : IStoreController
    {
        // Set only by tests: purchases succeed, and the products that hold a receipt.
        public static bool PurchasesSucceed;
        public static List<string> ActiveSubscriptions = new List<string>();

        // The product ids asked for, in order.
        public static List<string> Requests = new List<string>();

        private readonly IStoreListener listener;

        internal BillingStandIn(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public ProductCollection products { get; private set; }

        // Answers at once: the purchase fails unless a test set PurchasesSucceed.
        public void InitiatePurchase(string productId)
        {
            Requests.Add(productId);
            Product product = products.WithID(productId);
            if (PurchasesSucceed)
            {
                // The value ProcessPurchase returns is dropped; in Unity, returning Pending leaves
                // the transaction unfinished.
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
