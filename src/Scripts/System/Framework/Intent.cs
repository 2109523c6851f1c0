using UnityEngine;
using System.Collections.Generic;

// The values one scene hands on to the next; they stay until they are set again.
public class Intent : Singleton<Intent>
{
	Dictionary<string, string> mStrings = new Dictionary<string, string>();
	Dictionary<string, int> mInts = new Dictionary<string, int>();

	public void inputString(string key, string value)
	{
		mStrings[key] = value;
	}

	public void inputInt(string key, int value)
	{
		mInts[key] = value;
	}

	public string outputString(string key, string defaultValue)
	{
		string value;
		return mStrings.TryGetValue(key, out value) ? value : defaultValue;
	}

	public int outputInt(string key, int defaultValue)
	{
		int value;
		return mInts.TryGetValue(key, out value) ? value : defaultValue;
	}
}
