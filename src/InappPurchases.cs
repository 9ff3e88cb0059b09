/*
 * Sells consumable currency packs and chapter unlocks through OpenIAB on the Google Play store.
 * Start maps products and initializes the service, and each buy method requests a purchase and
 * records its SKU in Pid. On purchase success the handler grants the reward for Pid in
 * PlayerPrefs, then queries inventory. The query result is cached, and Consume(Pid) releases the
 * purchase so it can be bought again. Failed queries, purchases and consumes each trigger a fresh
 * inventory query, and con, when present, shows a short status code.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using OnePF;

public class InappPurchases : MonoBehaviour
{
	/// <summary>
	/// Every product is mapped under this one key, and query asks the store about only this key.
	/// </summary>
	const string SKU = "sku";

	/// <summary>
	/// Latest inventory from a successful query; stays null until one arrives and keeps the old
	/// value when a query reports null.
	/// </summary>
	Inventory _inventory;

	private   Text  dollars; 
	private   Text  con; 

	/// <summary>
	/// SKU of the most recent purchase request; purchaseSucceededEvent picks the reward from it
	/// rather than from the Purchase it receives, and queryInventorySucceededEvent consumes it.
	/// </summary>
	private string Pid;

	public string PublicKey;

	void OnEnable()
	{
		// Subscribe to billing events
		OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}

	void OnDisable()
	{
		// Unsubscribe from billing events
		OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
		// Each += in OnEnable needs a matching -= here with the same method, or a disabled or
		// destroyed object would still receive billing callbacks from the static events.
		OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;	
		OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	// Use this for initialization
	void Start () 
	{
		// Mapping
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "cash_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "cash_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "cash_3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "cash_4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "cash_5");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "cash_6");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "gold_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "gold_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "gold_3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "gold_4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "gold_5");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "gold_6"); 
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "chapter_1");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "chapter_2");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "chapter_3");

		// This assignment replaces whatever PublicKey the inspector set, and the value goes into
		// storeKeys below for the Google store.
		PublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		// Options
		var options = new Options();
		// Timeouts are in milliseconds: 20000 is 20 seconds for inventory checks, 10000 is 10
		// seconds for store discovery.
		options.checkInventoryTimeoutMs = 20000;
		options.discoveryTimeoutMs = 10000;
		options.checkInventory = false;
		options.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;

		options.prefferedStoreNames = new [] {OpenIAB_Android.STORE_GOOGLE};
		options.availableStoreNames = new [] {OpenIAB_Android.STORE_GOOGLE};
		options.storeKeys = new Dictionary<string, string>
		{
			{OpenIAB_Android.STORE_GOOGLE, PublicKey}
		};
		options.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
		// Transmit options and start the service
		OpenIAB.init(options);
	}

	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Each buy method follows this pattern: request the purchase for a fixed SKU, then store that
	/// SKU in Pid so the success handler knows what to grant.
	/// </summary>
	public void chapter1()
	{
		var sku = "chapter_1";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void chapter2()
	{
		var sku = "chapter_2";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void chapter3()
	{
		var sku = "chapter_3";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void cash1P()
	{
		var sku = "cash_1";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void cash2P()
	{
		var sku = "cash_2";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void cash3P()
	{
		var sku = "cash_3";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void cash4P()
	{
		var sku = "cash_4";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void cash5P()
	{
		var sku = "cash_5";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void cash6P()
	{
		var sku = "cash_6";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void gold1P()
	{
		var sku = "gold_1";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void gold2P()
	{
		var sku = "gold_2";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void gold3P()
	{
		var sku = "gold_3";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void gold4P()
	{
		var sku = "gold_4";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void gold5P()
	{
		var sku = "gold_5";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	public void gold6P()
	{
		var sku = "gold_6";
		OpenIAB.purchaseProduct(sku, string.Empty);
		Pid = sku;
	}

	// CONSUMABLE

	public void Consume(string sku)
	{
		// Consumes only when an inventory has been cached and lists a purchase for sku; otherwise
		// the call does nothing, and the next successful query retries it.
		if (_inventory!=null && _inventory.HasPurchase(sku))
		{
			OpenIAB.consumeProduct(_inventory.GetPurchase(sku));
		}
	}

	private void billingSupportedEvent() 
	{
		Debug.Log("billingSupportedEvent");
	}
	private void billingNotSupportedEvent(string error) 
	{
		Debug.Log("billingNotSupportedEvent: " + error);
	}
	private void queryInventorySucceededEvent(Inventory inventory) 
	{
		Debug.Log("queryInventorySucceededEvent: " + inventory);
		// Unity's object truth test skips the status text when con is unset or destroyed.
		if (con)
		{
			con.text = "qs";
		}

		if (inventory!=null)
		{
			_inventory = inventory;
		}

		// Consumes the most recently requested product so the store lets it be bought again.
		Consume(Pid);
	}
	private void queryInventoryFailedEvent(string error) 
	{
		Debug.Log("queryInventoryFailedEvent: " + error);
		if (con)
		{
			con.text = "qf";
		}
		// Retries the inventory query immediately after each failure.
		query ();
	}
	private void purchaseSucceededEvent(Purchase purchase) 
	{
		if (con)
		{
			con.text = "purchased";
		}

		Debug.Log("purchaseSucceededEvent: " + purchase);

		// Only the block matching Pid runs. For example, with Pid cash_3 and a stored cash of 500,
		// cash becomes 18500; a missing key reads as 0. Every product also sets ADSUNLOCK to 1.
		if(Pid == "cash_1")
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 3000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "cash_2")
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 8000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "cash_3")
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 18000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "cash_4")
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 38000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "cash_5")
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 100000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "cash_6")
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 210000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		// Gold packs add 150, 400, 900, 1500, 2000 and 3000 gold for gold_1 through gold_6.
		if(Pid == "gold_1")
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 150);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "gold_2")
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 400);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "gold_3")
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 900);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "gold_4")
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 1500);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "gold_5")
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 2000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "gold_6")
		{
			PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 3000);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		// Each chapter marks ten level keys as 1: chapter_1 covers level1 to level10, chapter_2
		// level11 to level20, chapter_3 level21 to level30.
		if(Pid == "chapter_1")
		{
			PlayerPrefs.SetInt ("level1", 1);
			PlayerPrefs.SetInt ("level2", 1);
			PlayerPrefs.SetInt ("level3", 1);
			PlayerPrefs.SetInt ("level4", 1);
			PlayerPrefs.SetInt ("level5", 1);
			PlayerPrefs.SetInt ("level6", 1);
			PlayerPrefs.SetInt ("level7", 1);
			PlayerPrefs.SetInt ("level8", 1);
			PlayerPrefs.SetInt ("level9", 1);
			PlayerPrefs.SetInt ("level10", 1);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "chapter_2")
		{
			PlayerPrefs.SetInt ("level11", 1);
			PlayerPrefs.SetInt ("level12", 1);
			PlayerPrefs.SetInt ("level13", 1);
			PlayerPrefs.SetInt ("level14", 1);
			PlayerPrefs.SetInt ("level15", 1);
			PlayerPrefs.SetInt ("level16", 1);
			PlayerPrefs.SetInt ("level17", 1);
			PlayerPrefs.SetInt ("level18", 1);
			PlayerPrefs.SetInt ("level19", 1);
			PlayerPrefs.SetInt ("level20", 1);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		if(Pid == "chapter_3")
		{
			PlayerPrefs.SetInt ("level21", 1);
			PlayerPrefs.SetInt ("level22", 1);
			PlayerPrefs.SetInt ("level23", 1);
			PlayerPrefs.SetInt ("level24", 1);
			PlayerPrefs.SetInt ("level25", 1);
			PlayerPrefs.SetInt ("level26", 1);
			PlayerPrefs.SetInt ("level27", 1);
			PlayerPrefs.SetInt ("level28", 1);
			PlayerPrefs.SetInt ("level29", 1);
			PlayerPrefs.SetInt ("level30", 1);
			PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		}

		// The query after granting leads to queryInventorySucceededEvent, which consumes Pid; the
		// reward is already saved before that step.
		query ();
	}
	private void purchaseFailedEvent(int errorCode, string errorMessage) 
	{
		Debug.Log("purchaseFailedEvent: " + errorMessage);
		if (con)
		{
			con.text = "purchasefailed";
		}
		// Queries again; if the store holds a purchase for Pid, the success handler consumes it
		// without granting a reward.
		query ();
	}
	private void consumePurchaseSucceededEvent(Purchase purchase) 
	{
		Debug.Log("consumePurchaseSucceededEvent: " + purchase);
		if (con)
		{
			con.text = "consumed";
		}
	}

	private void consumePurchaseFailedEvent(string error) 
	{
		Debug.Log("consumePurchaseFailedEvent: " + error);
		if (con)
		{
			con.text = "ntcnsmd";
		}
		// Queries again so the success handler retries Consume(Pid).
		query ();
	}

	public void query ()
	{
		OpenIAB.queryInventory(new [] {SKU});
	}

}
