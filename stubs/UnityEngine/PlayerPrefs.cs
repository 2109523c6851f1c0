// Stand-in for the Unity engine's PlayerPrefs: Unity is a host program that these machines lack.
// Values are kept apart by kind and saved, on Save and on quit, to the file that UNITY_PREFS_PATH names
// (else PlayerPrefs.json beside the built assembly), so they survive a restart of the player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		sealed class Store
		{
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
		}

		static Store sStore;

		static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("UNITY_PREFS_PATH") ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"); }
		}

		static Store Values
		{
			get
			{
				if(sStore == null)
				{
					sStore = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
				}
				return sStore;
			}
		}

		static T Get<T>(Dictionary<string, T> values, string key, T defaultValue)
		{
			T value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		static void Set<T>(Dictionary<string, T> values, string key, T value)
		{
			DeleteKey(key);
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(Values.strings, key, defaultValue);
		}

		public static void SetString(string key, string value)
		{
			Set(Values.strings, key, value);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(Values.ints, key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			Set(Values.ints, key, value);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Get(Values.floats, key, defaultValue);
		}

		public static void SetFloat(string key, float value)
		{
			Set(Values.floats, key, value);
		}

		public static bool HasKey(string key)
		{
			return Values.strings.ContainsKey(key) || Values.ints.ContainsKey(key) || Values.floats.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.strings.Remove(key);
			Values.ints.Remove(key);
			Values.floats.Remove(key);
		}

		public static void DeleteAll()
		{
			sStore = new Store();
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}
}
