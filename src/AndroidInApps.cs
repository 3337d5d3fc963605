using UnityEngine;
using System.Collections.Generic;
using Prime31;

/// <summary>
/// Grants in-app purchases by writing PlayerPrefs flags. The same flags are written when a purchase
/// succeeds and when the inventory query reports an owned product, so both paths must stay in step.
/// </summary>
public class AndroidInApps : MonoBehaviour
{
	public static AndroidInApps obj;
	void Start()
	{
		// Static handle to the most recently started instance.
		obj = this;

		// public licensing key of the app from the store's developer console
		var key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

		// initialize messages very early so we dont miss anything
		GoogleIAB.init( key );
		


		// Listen to all imporatant events to be informed of puchase successes and failures
		// only your purchase events if you have your own store items

		// listens for purchase successes and failures
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		// Handlers are attached before queryInventory is called, so its result always has a
		// listener.
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		// listens for query successes and failures
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

		// Get all the purchases that have occurred. This will fire the queryInventorySucceededEvent/queryInventoryFailedEvent events.
		string[] skus = new string[] { "com.svg.archery.noads", "com.svg.archery.unlocklevels", "com.svg.archery.unlockbows", "com.svg.archery.unlockall" };
		// The result arrives later through queryInventorySucceededEvent, which re-grants every
		// owned product on each start.
		GoogleIAB.queryInventory(skus);
		checkLocks();
	}

	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		
		if (purchase.productId == "com.svg.archery.noads")
		{
			PlayerPrefs.SetInt("NoAdsBuy", 1);
		}
		
		if (purchase.productId == "com.svg.archery.unlocklevels")
		{
			// 15 is the highest value written to "archerylocks" anywhere here; level completion
			// only writes 5, 9 or 13.
			PlayerPrefs.SetInt("archerylocks", 15);
		}
		
		if (purchase.productId == "com.svg.archery.unlockbows")
		{
			PlayerPrefs.SetInt("bow2buy", 1);
			PlayerPrefs.SetInt("bow3buy", 1);
			PlayerPrefs.SetInt("bow4buy", 1);
			PlayerPrefs.SetInt("bow5buy", 1);
			PlayerPrefs.SetInt("bow6buy", 1);
		}

		// Sets the level and bow keys of the two single unlocks but not NoAdsBuy.
		if (purchase.productId == "com.svg.archery.unlockall")
		{
			PlayerPrefs.SetInt("archerylocks", 15);
			PlayerPrefs.SetInt("bow2buy", 1);
			PlayerPrefs.SetInt("bow3buy", 1);
			PlayerPrefs.SetInt("bow4buy", 1);
			PlayerPrefs.SetInt("bow5buy", 1);
			PlayerPrefs.SetInt("bow6buy", 1);
		}
	}

	/// <summary>
	/// Re-queries on any failure, so a purchase the store does record is still granted by the query
	/// handler.
	/// </summary>
	void purchaseFailedEvent(string error, int errorcode)
	{
		// in case something wrong happened, query the inventory
		string[] skus = new string[] { "com.svg.archery.noads", "com.svg.archery.unlocklevels", "com.svg.archery.unlockbows", "com.svg.archery.unlockall" };
		GoogleIAB.queryInventory(skus);
	}

	void queryInventoryFailedEvent(string error)
	{

	}

	void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		Prime31.Utils.logObject(purchases);
		Prime31.Utils.logObject(skus);
		
		// Each write sets a fixed value, so granting an owned product again on every launch leaves
		// the same state.
		foreach (var purchase in purchases)
		{
			
			if (purchase.productId == "com.svg.archery.noads")
			{
				PlayerPrefs.SetInt("NoAdsBuy", 1);
			}
			
			if (purchase.productId == "com.svg.archery.unlocklevels")
			{
				PlayerPrefs.SetInt("archerylocks", 15);
			}

			if (purchase.productId == "com.svg.archery.unlockbows")
			{
				PlayerPrefs.SetInt("bow2buy", 1);
				PlayerPrefs.SetInt("bow3buy", 1);
				PlayerPrefs.SetInt("bow4buy", 1);
				PlayerPrefs.SetInt("bow5buy", 1);
				PlayerPrefs.SetInt("bow6buy", 1);
			}

			if (purchase.productId == "com.svg.archery.unlockall")
			{
				PlayerPrefs.SetInt("archerylocks", 15);
				PlayerPrefs.SetInt("bow2buy", 1);
				PlayerPrefs.SetInt("bow3buy", 1);
				PlayerPrefs.SetInt("bow4buy", 1);
				PlayerPrefs.SetInt("bow5buy", 1);
				PlayerPrefs.SetInt("bow6buy", 1);
			}
		}
		
		
	}
	void checkLocks()
	{

	}
}
