/*
 * Caches prefabs and sprites loaded from Resources folders, keyed by asset name, and reads and
 * writes player preferences as encrypted text. Keys listed in strGroup hold strings, keys in
 * floatGroup hold floats, and every other key holds an int. setPrefs and getPrefs both call
 * checkPrefsKey to choose the value's type and the default for an unset key.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ResourceManager : ClassSingleton<ResourceManager>
{
	private Dictionary<string, GameObject> _cache    = new Dictionary<string, GameObject>();
	private Dictionary<string, Sprite>     _cacheAtles    = new Dictionary<string, Sprite>();

	public static string firstStartKey = "firstStartKey";
	public static string blueBuffUseKey = "blueBuffUseKey";
	public static string redBuffUseKey = "redBuffUseKey";
	public static string dragonBuffUseKey = "dragonBuffUseKey";
	public static string kingBuffUseKey = "kingBuffUseKey";
	public static string dragonFreeTimeKey = "dragonFreeTimeKey";
	public static string treasureKey = "treasureKey";
	public static string treasureTimeKey = "treasureTimeKey";
	//user data key
	public static string huntNormalMonsterKey = "normalMonsterCountKey";
	public static string huntBossMonsterKey = "bossMonsterCountKey";
	public static string huntRedDragonKey = "huntRedDragonKey";
	public static string huntBlueDragonKey = "huntBlueDragonKey";
	public static string huntGoldDragonKey = "huntGoldDragonKey";
	public static string huntBoneDragonKey = "huntBoneDragonKey";

	//ë¦¬ë·°
	public static string reviewKey = "reviewKey";

	//í¬ì¬í í¼ì ¸
	public static string kingBossKey = "kingBossKey";

	/// <summary>
	/// These keys are stored and returned as strings, so an unset one reads back as string.Empty
	/// rather than 0.
	/// </summary>
	private string[] strGroup = new string[]
	{
		ResourceManager.dragonFreeTimeKey
		, ResourceManager.treasureTimeKey
	};
	/// <summary>
	/// Empty, so checkPrefsKey2 never matches and no key is handled as a float.
	/// </summary>
	private string[] floatGroup = new string[]
	{
	};

	/// <summary>
	/// ìëë¡ì´ë íìë ë¦¬ìì¤ë¥¼ ì ë¶ ê°ì ¸ì¨ë¤.
	/// </summary>
	/// <param name="subfolder">Subfolder.</param>
	public void Load(string subfolder)
	{
		foreach (var o in Resources.LoadAll<GameObject>(subfolder))
		{
			var go = o as GameObject;
			// Assets that share a name overwrite each other, so the last one loaded under that
			// name wins.
			_cache[go.name] = go;
		}
	}
	/// <summary>
	/// ê°ì ¸ì¨ ë¦¬ìì¤ë¥¼ keyë¡ ì¡°ííë¤.
	/// </summary>
	/// <returns>The get.</returns>
	/// <param name="key">Key.</param>
	public GameObject Get(string key)
	{
		// Throws KeyNotFoundException when the name was never loaded or has since been removed.
		return _cache[key];
	}
	/// <summary>
	/// ì§ì íì¬ ë¦¬ìì¤ë¥¼ ì­ì íë¤.\
	/// </summary>
	/// <param name="keys">Keys.</param>
	public void Remove(params string[] keys)
	{
		for (var i = 0; i < keys.Length; i++)
		{
			var key = keys[i];
			// Dictionary.Remove ignores names that are not cached, so unknown keys are skipped
			// silently.
			_cache.Remove(key);
		}
	}
	/// <summary>
	/// ì ë¶ ì­ì íë¤.
	/// </summary>
	public void RemoveAll()
	{
		_cache.Clear();
	}

	/// <summary>
	/// ìëë¡ì´ë íìë Atles ë¥¼ ì ë¶ ê°ì ¸ì¨ë¤
	/// </summary>
	/// <param name="subfolder">Subfolder.</param>
	public void LoadAtles(string subfolder)
	{
		foreach (var o in Resources.LoadAll<Sprite>(subfolder))
		{
			_cacheAtles[o.name] = o;
		}
	}
	/// <summary>
	/// ê°ì ¸ì¨ ë¦¬ìì¤ë¥¼ keyë¡ ì¡°ííë¤.
	/// </summary>
	/// <returns>The get.</returns>
	/// <param name="key">Key.</param>
	public Sprite GetAtles(string key)
	{
		return _cacheAtles[key];
	}
	/// <summary>
	/// ì§ì íì¬ ë¦¬ìì¤ë¥¼ ì­ì íë¤.\
	/// </summary>
	/// <param name="keys">Keys.</param>
	public void RemoveAtles(params string[] keys)
	{
		for (var i = 0; i < keys.Length; i++)
		{
			var key = keys[i];
			_cacheAtles.Remove(key);
		}
	}

	public object getPrefs( string key )
	{
		string getStr = PlayerPrefs.GetString( key );

		object returnValue = null;
		// PlayerPrefs.GetString returns an empty string for a key that was never set, so unset
		// keys land in this branch.
		if (string.Empty.Equals (getStr))
		{
			if( checkPrefsKey(key) )
			{
				returnValue = string.Empty;
			}
			else
			{
				returnValue = 0;
			}
		} 
		else
		{	
			// The result of AES_decrypt is returned as it is, without conversion to the key's
			// type, so callers convert it themselves.
			returnValue = ClassSingleton<AES256Cipher>.Instance.AES_decrypt (getStr);	
		}

		return returnValue;
	}

	public void setPrefs( string key,  object param )
	{
		string setValue = null;
		string strParam = null;
		int intParam = 0;
		float floatParam = 0;

		// The key decides the type. For an int key, param must hold a boxed int, because unboxing
		// a long or a float with (int) throws InvalidCastException.
		if( checkPrefsKey(key) )
		{
			strParam = (string)param;
			setValue = strParam;
		}
		else if( checkPrefsKey2(key) )
		{
			floatParam = (float)param;
			setValue = floatParam.ToString();
		}
		else
		{
			intParam = (int)param;
			setValue = intParam.ToString();
		}
		// Every value, whatever its type, is turned into text first and then encrypted, which is
		// why getPrefs callers convert the result back.
		string result = ClassSingleton<AES256Cipher>.Instance.AES_encrypt (setValue);
		PlayerPrefs.SetString(key, result);
	}

	private bool checkPrefsKey(string key)
	{
		for( int i =0; i < strGroup.Length; i++ )
		{
			if( strGroup[i].Equals(key) )
			{
				return true;
			}
		}
		return false;
	}

	private bool checkPrefsKey2(string key)
	{
		for( int i =0; i < floatGroup.Length; i++ )
		{
			if( floatGroup[i].Equals(key) )
			{
				return true;
			}
		}
		return false;
	}
}
