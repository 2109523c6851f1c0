/*
 * MonoBehaviour base whose Awake destroys the GameObject of a later duplicate and otherwise sets
 * the static instance from a scene search, logging an error when none is found. Instance never
 * searches on its own.
 */
using UnityEngine;

public class iGoSingleTone<T> : MonoBehaviour where T:MonoBehaviour
{
	protected static T s_instance    = null;
	
	public static T	Instance
	{
		get { return s_instance; }
	}

	protected virtual void Awake()
	{	
		if(s_instance != null && Instance != this)
		{
			GameObject.Destroy(gameObject);
			return;
		}

		s_instance = (T)FindObjectOfType(typeof(T));

		if (s_instance == null)
		{
			Debug.LogError("an instance of " + typeof(T) +  "is need in the scene, but ther is none.");
		}
	}
}
