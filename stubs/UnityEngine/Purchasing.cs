// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing service (not Unity, no store):
// it initializes with the products the builder names and answers every purchase unpaid
// (OnPurchaseFailed). Only a test's own call to StandInStore.AnswerPaid may make it answer paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { NonConsumable = 1 }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PurchasingUnavailable, Unknown = 7 }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public class ProductDefinition { public string id { get; internal set; } public ProductType type { get; internal set; } }
    public class ProductMetadata
    {
        public string localizedTitle { get; internal set; }
        public string localizedDescription { get; internal set; }
        public string localizedPriceString { get; internal set; }
    }
    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public override string ToString() { return definition.id; }
    }
    public class ProductCollection
    {
        internal readonly List<Product> mAll = new List<Product>();
        public Product[] all { get { return mAll.ToArray(); } }
        public Product WithID(string id) { return mAll.FirstOrDefault(p => p.definition.id == id); }
    }
    public class PurchaseEventArgs { public Product purchasedProduct { get; internal set; } }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }
    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
    public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IPurchasingModule { }
    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }
    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> mProducts = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule module, params IPurchasingModule[] more) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type) { mProducts.Add(new ProductDefinition { id = id, type = type }); return this; }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInStore(listener);
            // Each product is offered as purchasable at a fixed price string and titled with its
            // id, not with metadata fetched from a store.
            foreach (ProductDefinition d in builder.mProducts)
                store.mProducts.mAll.Add(new Product
                {
                    definition = d,
                    availableToPurchase = true,
                    metadata = new ProductMetadata { localizedTitle = d.id, localizedDescription = "Stand-in store item " + d.id, localizedPriceString = "$0.99" }
                });
            // OnInitialized runs before Initialize returns, with the store as both controller and
            // extension provider, whereas Unity IAP reports initialization later, once the store
            // has answered.
            listener.OnInitialized(store, store);
        }
    }

    /// The stand-in store: every purchase is answered unpaid unless a test has called AnswerPaid(true).
    public sealed class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        static bool sAnswerPaid;
        /// For tests only: make the store answer paid (true) or unpaid (false, the default).
        public static void AnswerPaid(bool paid) { sAnswerPaid = paid; }

        readonly IStoreListener mListener;
        internal readonly ProductCollection mProducts = new ProductCollection();
        internal StandInStore(IStoreListener listener) { mListener = listener; }
        public ProductCollection products { get { return mProducts; } }
        public void InitiatePurchase(Product product)
        {
            if (sAnswerPaid) mListener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            else mListener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
        }
        public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }
        /// <summary>
        /// Reports failure at once and replays nothing, unlike Unity IAP on iOS, which asks the App
        /// Store and calls ProcessPurchase for earlier purchases.
        /// </summary>
        public void RestoreTransactions(Action<bool> callback) { callback(false); }
    }
}
