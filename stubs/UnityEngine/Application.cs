// Stand-in for the Unity engine's application services (Application, Screen, SleepTimeout,
// QualitySettings, Input, Time, Debug, GUIUtility, SystemLanguage): Unity is a host program that these
// machines lack. There is no window, renderer or input device here.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		English = 10,
		Korean = 23,
	}

	public static class Application
	{
		static string sDataPath;

		// The game's data folder: UNITY_DATA_PATH when set, else "Assets" beside the built assembly.
		public static string dataPath
		{
			get
			{
				return sDataPath ?? Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "Assets");
			}
			set { sDataPath = value; }
		}

		// From the machine's locale: Korean for "ko", else English.
		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko" ? SystemLanguage.Korean : SystemLanguage.English; }
		}

		public static int targetFrameRate = -1;

		public static bool runInBackground;

		public static void Quit()
		{
			Engine.Quit();
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 720; }
		}

		public static int height
		{
			get { return 1280; }
		}

		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Vector3.zero; }
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;

		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message, Object context = null)
		{
			Console.Error.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
		}
	}

	public static class GUIUtility
	{
		// No renderer here: nothing to scale.
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
		}
	}
}
