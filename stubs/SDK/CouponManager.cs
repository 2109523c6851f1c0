// Stand-in for the coupon server's client (CouponManager over SA.Common.Pattern.Singleton,
// CouponServerData): the server is not rebuilt here. Every check is refused, answered on the next
// frame as a server's answer would come, through OnFailed with a message.
using System.Collections;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T sInstance;

		// The object in the scene, or a new one.
		public static T Instance
		{
			get
			{
				if(sInstance == null)
				{
					sInstance = FindObjectOfType<T>();
				}
				if(sInstance == null)
				{
					sInstance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return sInstance;
			}
		}
	}
}

public class CouponServerData
{
	public class Reward
	{
		public int compIdx;
	}
}

public class CouponManager : SA.Common.Pattern.Singleton<CouponManager>
{
	public delegate void OnRewardHandler(CouponServerData.Reward[] reward);

	public delegate void OnFailedHandler(string code, string ment);

	public event OnRewardHandler OnReward;

	public event OnFailedHandler OnFailed;

	public void CouponCheck(string code)
	{
		StartCoroutine(Refuse(code));
	}

	IEnumerator Refuse(string code)
	{
		yield return null;
		if(OnFailed != null)
		{
			OnFailed(code, "The coupon server cannot be reached.");
		}
	}
}
