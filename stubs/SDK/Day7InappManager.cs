// Stand-in for the Day7 in-app store SDK (billing service): not rebuilt here. It answers unpaid: no
// purchase succeeds and nothing is restored. Only a test's own call to PurchaseSucceed/RestoreSucceed
// raises a success, as the store's native side would.
using UnityEngine;

public class Day7InappManager : Singleton<Day7InappManager>
{
	public class Product
	{
		public int product_cost;

		public string product_id;
	}

	public delegate void OnPurchaseSucceed(Product product);

	public delegate void OnRestoreSucceed(int product_cost, string product_id);

	public static event OnPurchaseSucceed PurchaseSucceedEvent;

	public static event OnRestoreSucceed RestoreSucceedEvent;

	public void InappPurchase(string key)
	{
		Debug.Log("store: the purchase of " + key + " is not paid");
	}

	public void RestorePurchasedItem()
	{
		Debug.Log("store: nothing to restore");
	}

	public void PurchaseSucceed(Product product)
	{
		if(PurchaseSucceedEvent != null)
		{
			PurchaseSucceedEvent(product);
		}
	}

	public void RestoreSucceed(int product_cost, string product_id)
	{
		if(RestoreSucceedEvent != null)
		{
			RestoreSucceedEvent(product_cost, product_id);
		}
	}

	// The store's listeners end with its object.
	void OnDestroy()
	{
		PurchaseSucceedEvent = null;
		RestoreSucceedEvent = null;
	}
}
