// Stand-in for Unity IAP, the store that the game's ScoreP buys through, with only the members
// ScoreP calls. It answers unpaid: every purchase fails unless a test's own call sets approve.
// Not Unity's code; no store is reached.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PaymentDeclined, ProductUnavailable }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public class ProductDefinition
    {
        public string id { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly Dictionary<string, Product> products = new Dictionary<string, Product>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products[id] = new Product { definition = new ProductDefinition { id = id } };
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>The stand-in's own switch, not Unity's: whether the store confirms a payment.
        /// Off as shipped; only a test's own call sets it.</summary>
        public static bool approve;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) =>
            listener.OnInitialized(new Store { listener = listener, products = builder.products }, null);

        class Store : IStoreController
        {
            internal IStoreListener listener;
            internal Dictionary<string, Product> products;

            public void InitiatePurchase(string productId)
            {
                if (!products.TryGetValue(productId, out var product))
                    listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
                else if (!approve)
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                else
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
        }
    }
}
