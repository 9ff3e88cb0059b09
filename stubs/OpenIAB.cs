// Stand-in for the OpenIAB billing plug-in (namespace OnePF). There is no store here, so it answers
// unpaid: a purchase fails on a later frame and nothing is granted. Only a test's own call to
// PayNextPurchase makes the next purchase succeed; it is then owned until consumed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public static class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }

    public enum OptionsVerifyMode
    {
        VERIFY_EVERYTHING
    }

    public enum SearchStrategy
    {
        INSTALLER_THEN_BEST_FIT
    }

    public class Options
    {
        public int checkInventoryTimeoutMs;
        public int discoveryTimeoutMs;
        public bool checkInventory;
        public OptionsVerifyMode verifyMode;
        public string[] prefferedStoreNames;
        public string[] availableStoreNames;
        public Dictionary<string, string> storeKeys;
        public SearchStrategy storeSearchStrategy;
    }

    public class Purchase
    {
        public string Sku;

        public override string ToString() { return "Purchase(" + Sku + ")"; }
    }

    public class Inventory
    {
        readonly Dictionary<string, Purchase> purchases;

        internal Inventory(Dictionary<string, Purchase> owned) { purchases = new Dictionary<string, Purchase>(owned); }

        public bool HasPurchase(string sku) { return sku != null && purchases.ContainsKey(sku); }
        public Purchase GetPurchase(string sku) { return HasPurchase(sku) ? purchases[sku] : null; }

        public override string ToString() { return "Inventory(" + string.Join(", ", purchases.Keys) + ")"; }
    }

    public static class OpenIABEventManager
    {
        public static Action billingSupportedEvent;
        public static Action<string> billingNotSupportedEvent;
        public static Action<Inventory> queryInventorySucceededEvent;
        public static Action<string> queryInventoryFailedEvent;
        public static Action<Purchase> purchaseSucceededEvent;
        public static Action<int, string> purchaseFailedEvent;
        public static Action<Purchase> consumePurchaseSucceededEvent;
        public static Action<string> consumePurchaseFailedEvent;
    }

    public static class OpenIAB
    {
        static readonly Dictionary<string, Purchase> owned = new Dictionary<string, Purchase>();
        static bool payNext;

        /// <summary>A test's own call: the store takes payment for the next purchase.</summary>
        public static void PayNextPurchase() { payNext = true; }

        /// <summary>
        /// Does nothing here; the plug-in records the store-specific SKU for the given SKU.
        /// </summary>
        public static void mapSku(string sku, string storeName, string storeSku)
        {
        }

        public static void init(Options options)
        {
            // The options are ignored and billing is always reported as supported on the next
            // frame, whereas the plug-in connects to a store and can raise
            // billingNotSupportedEvent instead.
            Engine.Later(() => OpenIABEventManager.billingSupportedEvent?.Invoke());
        }

        public static void purchaseProduct(string sku, string developerPayload)
        {
            if (!payNext)
            {
                Engine.Later(() => OpenIABEventManager.purchaseFailedEvent?.Invoke(1, "purchase of " + sku + " not paid"));
                return;
            }
            payNext = false;
            var purchase = new Purchase { Sku = sku };
            owned[sku] = purchase;
            Engine.Later(() => OpenIABEventManager.purchaseSucceededEvent?.Invoke(purchase));
        }

        /// <summary>
        /// The SKU list is ignored and every purchase owned here is reported, whereas the plug-in
        /// asks the store about the listed products.
        /// </summary>
        public static void queryInventory(string[] inAppSkus)
        {
            var inventory = new Inventory(owned);
            Engine.Later(() => OpenIABEventManager.queryInventorySucceededEvent?.Invoke(inventory));
        }

        public static void consumeProduct(Purchase purchase)
        {
            if (!owned.Remove(purchase.Sku))
            {
                Engine.Later(() => OpenIABEventManager.consumePurchaseFailedEvent?.Invoke(purchase.Sku + " is not owned"));
                return;
            }
            Engine.Later(() => OpenIABEventManager.consumePurchaseSucceededEvent?.Invoke(purchase));
        }

        internal static void Reset()
        {
            owned.Clear();
            payNext = false;
        }
    }
}
