// Stand-in for Prime31's Google Play billing plug-in (not its code). Billing is not rebuilt and it
// answers unpaid: every purchase fails, and an inventory query answers with the owned purchases,
// a list that only a test's own call fills.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() { return "GooglePurchase " + productId; }
	}

	public class GoogleSkuInfo { }

	public static class GoogleIAB
	{
		public static List<GooglePurchase> owned = new List<GooglePurchase>();

		public static void init(string publicKey) { Debug.Log("GoogleIAB.init"); }

		public static void queryInventory(string[] skus)
		{
			var found = owned.FindAll(p => Array.IndexOf(skus, p.productId) >= 0);
			GoogleIABManager.queryInventorySucceededEvent?.Invoke(found, new List<GoogleSkuInfo>());
		}

		public static void purchaseProduct(string sku)
		{
			Debug.Log("GoogleIAB.purchaseProduct " + sku + ": not paid");
			GoogleIABManager.purchaseFailedEvent?.Invoke("not paid", 0);
		}
	}

	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			foreach(var item in (System.Collections.IEnumerable)obj)
				Debug.Log(item);
		}
	}
}
