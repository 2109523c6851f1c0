// Stand-in for the Unity engine's UnityEngine.SceneManagement: Unity is a host program that these
// machines lack. What a scene holds comes from a builder that the player registers by name
// (stand-in-only registry); objects made while it runs belong to that scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1,
	}

	public struct Scene
	{
		readonly Engine.SceneData mData;

		internal Scene(Engine.SceneData data)
		{
			mData = data;
		}

		public string name
		{
			get { return mData == null ? null : mData.name; }
		}

		public bool isLoaded
		{
			get { return mData != null && Engine.sScenes.Contains(mData); }
		}

		public GameObject[] GetRootGameObjects()
		{
			return isLoaded ? Engine.Roots(mData).ToArray() : new GameObject[0];
		}
	}

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> sBuilders = new Dictionary<string, Action>();

		public static void Register(string name, Action builder)
		{
			sBuilders[name] = builder;
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			Action builder;
			if(!sBuilders.TryGetValue(sceneName, out builder))
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been registered");
				return;
			}
			if(mode == LoadSceneMode.Single)
			{
				// Old scenes are torn down at once here, while Unity completes a LoadScene only in
				// the next frame.
				foreach(Engine.SceneData loaded in Engine.sScenes.ToArray())
				{
					UnloadSceneAsync(loaded.name);
				}
			}
			Engine.SceneData data = new Engine.SceneData(sceneName);
			Engine.sScenes.Add(data);
			Engine.Build(data, false, builder);
		}

		/// <summary>
		/// Returns nothing and destroys the roots at once, where Unity returns an AsyncOperation
		/// and unloads over later frames.
		/// </summary>
		public static void UnloadSceneAsync(string sceneName)
		{
			Engine.SceneData data = Engine.sScenes.LastOrDefault(scene => scene.name == sceneName);
			if(data != null)
			{
				foreach(GameObject root in Engine.Roots(data).ToArray())
				{
					Engine.DestroyNow(root);
				}
				Engine.sScenes.Remove(data);
			}
		}

		public static int sceneCount
		{
			get { return Engine.sScenes.Count; }
		}

		public static Scene GetSceneAt(int index)
		{
			return new Scene(Engine.sScenes[index]);
		}

		public static Scene GetSceneByName(string name)
		{
			return new Scene(Engine.sScenes.LastOrDefault(scene => scene.name == name));
		}
	}
}
