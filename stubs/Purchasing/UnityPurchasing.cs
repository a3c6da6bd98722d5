// Stand-in for Unity IAP (a billing service, not rebuilt): the store initialises with the products it
// is given, and every purchase answers unpaid (it fails and nothing is bought) unless a test's own
// call sets Paying.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }
	public enum PurchaseProcessingResult { Complete }
	public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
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
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<string> products = new List<string>();
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
		public ConfigurationBuilder AddProduct(string id, ProductType type) { products.Add(id); return this; }
	}

	public static class UnityPurchasing
	{
		/// <summary>Only a test sets this: then a purchase is paid.</summary>
		public static bool Paying;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store { listener = listener, products = builder.products };
			// The listener hears of the store at once, inside this call, and never through
			// OnInitializeFailed; Unity IAP reports initialisation later, asynchronously, and can
			// fail.
			listener.OnInitialized(store, store);
		}

		class Store : IStoreController, IExtensionProvider
		{
			internal IStoreListener listener;
			internal List<string> products;

			public void InitiatePurchase(string productId)
			{
				var product = new Product { definition = new ProductDefinition { id = productId } };
				if (!products.Contains(productId)) { listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable); return; }
				if (!Paying)
				{
					Engine.Output.WriteLine("Store: " + productId + " not paid");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
					return;
				}
				Engine.Output.WriteLine("Store: " + productId + " paid");
				// The returned result is ignored here, while Unity IAP uses it to decide whether
				// the purchase is complete.
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			}
		}
	}
}
