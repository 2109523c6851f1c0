/*
 * MonoBehaviour base that keeps one instance per type. Instance searches the scene on first use,
 * and Awake keeps the first instance, destroys the GameObject of any later duplicate and calls
 * Init only on the instance it keeps.
 */
using UnityEngine;
	
public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
	protected static T _instance;
	
	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(T)) as T;
			}
			
			return _instance;
		}
	}
	
	private void Awake()
	{
		if (_instance == null)
		{
			_instance = this as T;
		}
		else if(_instance != this as T)
		{
			GameObject.Destroy(gameObject);
			return;
		}
		
		Init();
	}

	public virtual void Init()
	{}
}
