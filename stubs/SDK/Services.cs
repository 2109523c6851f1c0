// Stand-ins for the ad SDK (Day7ADLib: its init event is never raised here), the analytics SDK
// (AppsFlyerManager: logs only) and the libraries TownsShared and b2v2, whose members the game never
// uses: ad and analytics services are not rebuilt here.
using UnityEngine;

namespace TownsShared
{
}

namespace b2v2
{
}

public static class Day7ADLib
{
	public delegate void OnInitAdComplete(bool success);

	public static event OnInitAdComplete InitAdComplete;
}

public class AppsFlyerManager : Singleton<AppsFlyerManager>
{
	public void Init()
	{
		Debug.Log("analytics: init");
	}

	public void Record_Purchase(int product_cost, string product_id)
	{
		Debug.Log("analytics: purchase " + product_id + " " + product_cost);
	}
}
