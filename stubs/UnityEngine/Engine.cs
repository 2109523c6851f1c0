// Stand-in for the Unity engine's player loop (stand-in-only API): Unity is a host program that these
// machines lack. It keeps the live objects, builds scenes and prefab copies, runs the lifecycle messages
// (Awake, OnEnable, Start, Update, OnDisable, OnDestroy), coroutines, end-of-frame destruction, and
// steps frames of 1/Application.targetFrameRate seconds (30 when unset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal sealed class SceneData
		{
			public readonly string name;

			public SceneData(string name)
			{
				this.name = name;
			}
		}

		static readonly List<GameObject> sObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
		static readonly List<Object> sDestroyQueue = new List<Object>();
		static readonly List<GameObject> sBuilt = new List<GameObject>();
		static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
		internal static readonly List<SceneData> sScenes = new List<SceneData>();
		static int sBuildDepth;
		static bool sBuildAssets;
		static SceneData sBuildScene;

		public static int frameCount { get; private set; }

		public static bool quitRequested { get; private set; }

		// Steps one frame: Start, Update, coroutines, end of frame, destruction.
		public static void Step()
		{
			// Every frame lasts exactly 1/targetFrameRate seconds, or 1/30 when unset, so a rate
			// of 60 gives about 0.0167 s, and realtimeSinceStartup counts these steps, unlike
			// Unity, where both follow the wall clock.
			float delta = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
			frameCount++;
			Time.realtimeSinceStartup += delta;
			Time.deltaTime = delta * Time.timeScale;
			Time.time += Time.deltaTime;

			RunStarts();
			// Only Update is sent here, with no FixedUpdate or LateUpdate pass, unlike Unity's
			// player loop.
			foreach(MonoBehaviour behaviour in sBehaviours.ToArray())
			{
				if(behaviour.mOn && behaviour.mStarted)
				{
					Call(behaviour, "Update");
				}
			}
			foreach(Coroutine routine in sCoroutines.ToArray())
			{
				if(!routine.mDone && !(routine.mWait is WaitForEndOfFrame) && Ready(routine))
				{
					Advance(routine);
				}
			}
			foreach(Coroutine routine in sCoroutines.ToArray())
			{
				if(!routine.mDone && routine.mWait is WaitForEndOfFrame)
				{
					Advance(routine);
				}
			}
			sCoroutines.RemoveAll(routine => routine.mDone);
			foreach(Object obj in sDestroyQueue.ToArray())
			{
				DestroyNow(obj);
			}
			sDestroyQueue.Clear();
		}

		// Steps frames until the given time has passed.
		public static void Run(float seconds)
		{
			float end = Time.time + seconds - 0.0001f;
			while(Time.time < end && !quitRequested)
			{
				Step();
			}
		}

		// Destroys every object and scene and clears the clock, as a new start of the player.
		public static void Reset()
		{
			foreach(SceneData scene in sScenes.ToArray())
			{
				SceneManagement.SceneManager.UnloadSceneAsync(scene.name);
			}
			foreach(GameObject go in sObjects.ToArray())
			{
				DestroyNow(go);
			}
			sCoroutines.Clear();
			sDestroyQueue.Clear();
			frameCount = 0;
			quitRequested = false;
			Time.time = 0;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
		}

		// A prefab asset: the recipe builds its content now and again for every Instantiate.
		public static GameObject Prefab(string name, Action<GameObject> recipe)
		{
			GameObject asset = null;
			Build(null, true, () =>
			{
				asset = new GameObject(name);
				asset.mRecipe = recipe;
				recipe(asset);
			});
			return asset;
		}

		internal static void Build(SceneData scene, bool assets, Action build)
		{
			SceneData outerScene = sBuildScene;
			bool outerAssets = sBuildAssets;
			sBuildScene = scene;
			sBuildAssets = assets;
			sBuildDepth++;
			try
			{
				build();
			}
			finally
			{
				sBuildDepth--;
				sBuildScene = outerScene;
				sBuildAssets = outerAssets;
			}
			if(sBuildDepth == 0)
			{
				GameObject[] built = sBuilt.ToArray();
				sBuilt.Clear();
				foreach(GameObject go in built)
				{
					foreach(MonoBehaviour behaviour in go.mComponents.OfType<MonoBehaviour>().ToArray())
					{
						Refresh(behaviour);
					}
				}
			}
		}

		internal static void Created(GameObject go)
		{
			if(sBuildDepth > 0 && sBuildAssets)
			{
				go.mAsset = true;
				return;
			}
			go.mScene = sBuildDepth > 0 ? sBuildScene : sScenes.FirstOrDefault();
			sObjects.Add(go);
			if(sBuildDepth > 0)
			{
				sBuilt.Add(go);
			}
		}

		internal static void Added(MonoBehaviour behaviour)
		{
			if(!behaviour.gameObject.mAsset)
			{
				sBehaviours.Add(behaviour);
				Refresh(behaviour);
			}
		}

		// Brings a behaviour's Awake/OnEnable/OnDisable up to its object's state.
		internal static void Refresh(MonoBehaviour behaviour)
		{
			GameObject go = behaviour.gameObject;
			if(behaviour.mDestroyed || go.mAsset || (sBuildDepth > 0 && sBuilt.Contains(go)))
			{
				return;
			}
			bool active = go.activeInHierarchy;
			if(active && !behaviour.mAwoken)
			{
				behaviour.mAwoken = true;
				Call(behaviour, "Awake");
			}
			bool on = active && behaviour.enabled && behaviour.mAwoken && !behaviour.mDestroyed;
			if(on != behaviour.mOn)
			{
				behaviour.mOn = on;
				Call(behaviour, on ? "OnEnable" : "OnDisable");
			}
			if(!active)
			{
				StopCoroutines(behaviour);
			}
		}

		internal static void ChangeHierarchy(GameObject go, Action change)
		{
			change();
			foreach(GameObject child in Subtree(go).ToArray())
			{
				foreach(MonoBehaviour behaviour in child.mComponents.OfType<MonoBehaviour>().ToArray())
				{
					Refresh(behaviour);
				}
			}
		}

		internal static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach(Transform child in go.transform.mChildren.ToArray())
			{
				foreach(GameObject descendant in Subtree(child.gameObject))
				{
					yield return descendant;
				}
			}
		}

		internal static IEnumerable<GameObject> Roots(SceneData scene)
		{
			return sObjects.Where(go => go.transform.parent == null && go.mScene == scene);
		}

		static void RunStarts()
		{
			for(int pass = 0; pass < 100; pass++)
			{
				MonoBehaviour[] pending = sBehaviours.Where(behaviour => behaviour.mOn && !behaviour.mStarted).ToArray();
				if(pending.Length == 0)
				{
					return;
				}
				foreach(MonoBehaviour behaviour in pending)
				{
					if(behaviour.mOn && !behaviour.mStarted)
					{
						behaviour.mStarted = true;
						Call(behaviour, "Start");
					}
				}
			}
		}

		internal static void Destroy(Object obj)
		{
			if((object)obj != null && !sDestroyQueue.Contains(obj))
			{
				sDestroyQueue.Add(obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if(obj.mDestroyed || (obj is GameObject && ((GameObject)obj).mAsset))
			{
				return;
			}
			if(obj is GameObject)
			{
				GameObject go = (GameObject)obj;
				GameObject[] subtree = Subtree(go).ToArray();
				go.mActiveSelf = false;
				foreach(GameObject child in subtree)
				{
					foreach(MonoBehaviour behaviour in child.mComponents.OfType<MonoBehaviour>().ToArray())
					{
						Refresh(behaviour);
					}
				}
				foreach(GameObject child in subtree)
				{
					foreach(Component component in child.mComponents.ToArray())
					{
						DestroyNow(component);
					}
					child.mDestroyed = true;
					sObjects.Remove(child);
				}
				if(go.transform.parent != null)
				{
					go.transform.parent.mChildren.Remove(go.transform);
				}
				return;
			}
			if(obj is MonoBehaviour)
			{
				MonoBehaviour behaviour = (MonoBehaviour)obj;
				if(behaviour.mOn)
				{
					behaviour.mOn = false;
					Call(behaviour, "OnDisable");
				}
				if(behaviour.mAwoken)
				{
					Call(behaviour, "OnDestroy");
				}
				StopCoroutines(behaviour);
				sBehaviours.Remove(behaviour);
			}
			if(obj is Component && !(obj is Transform))
			{
				((Component)obj).gameObject.mComponents.Remove((Component)obj);
			}
			obj.mDestroyed = true;
		}

		internal static Object Instantiate(Object original)
		{
			GameObject prefab = original as GameObject;
			// Only a prefab made by Prefab can be copied, unlike Unity's Instantiate, which copies
			// any object.
			if(prefab == null || prefab.mRecipe == null)
			{
				throw new NotSupportedException("only prefabs registered with Engine.Prefab are copied: " + original);
			}
			GameObject copy = null;
			Build(sScenes.FirstOrDefault(), false, () =>
			{
				copy = new GameObject(prefab.name + "(Clone)");
				copy.mRecipe = prefab.mRecipe;
				// The copy is rebuilt by running the recipe again, so changes made to the prefab
				// asset after it was built are not carried over, unlike Unity, which copies the
				// original's current state.
				prefab.mRecipe(copy);
			});
			return copy;
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach(GameObject go in sObjects)
			{
				if(go.activeInHierarchy)
				{
					Component component = go.GetComponent(type);
					if(component != null)
					{
						return component;
					}
				}
			}
			return null;
		}

		// An active object by name, or by path from a root ("a/b"); the latest made first.
		internal static GameObject Find(string name)
		{
			for(int i = sObjects.Count - 1; i >= 0; i--)
			{
				GameObject go = sObjects[i];
				if(go.activeInHierarchy && (go.name == name || (name.Contains('/') && PathOf(go).EndsWith("/" + name))))
				{
					return go;
				}
			}
			return null;
		}

		public static string PathOf(GameObject go)
		{
			Transform parent = go.transform.parent;
			return parent == null ? "/" + go.name : PathOf(parent.gameObject) + "/" + go.name;
		}

		internal static void Quit()
		{
			foreach(MonoBehaviour behaviour in sBehaviours.ToArray())
			{
				if(behaviour.mAwoken)
				{
					Call(behaviour, "OnApplicationQuit");
				}
			}
			PlayerPrefs.Save();
			// Unity ends the player here, but this only sets a flag that stops Run, and Step can
			// still be called afterwards.
			quitRequested = true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(owner, routine);
			sCoroutines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		static bool Ready(Coroutine routine)
		{
			object wait = routine.mWait;
			if(wait is WaitForSeconds)
			{
				return Time.time >= routine.mResumeTime - 0.0001f;
			}
			if(wait is Coroutine)
			{
				return ((Coroutine)wait).mDone;
			}
			if(wait is WWW)
			{
				return ((WWW)wait).isDone;
			}
			return routine.mFrame < frameCount;
		}

		static void Advance(Coroutine routine)
		{
			bool more = false;
			try
			{
				more = routine.mRoutine.MoveNext();
			}
			catch(Exception e)
			{
				Debug.LogException(e);
			}
			if(!more || routine.mOwner.mDestroyed)
			{
				routine.mDone = true;
				return;
			}
			routine.mWait = routine.mRoutine.Current;
			routine.mFrame = frameCount;
			if(routine.mWait is WaitForSeconds)
			{
				routine.mResumeTime = Time.time + ((WaitForSeconds)routine.mWait).mSeconds;
			}
		}

		static void StopCoroutines(MonoBehaviour owner)
		{
			foreach(Coroutine routine in sCoroutines)
			{
				if(routine.mOwner == (object)owner)
				{
					routine.mDone = true;
				}
			}
		}

		// A method by name on a type or its bases, public or not, taking the given number of arguments.
		internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
		{
			string key = type.FullName + ":" + name + ":" + parameterCount;
			MethodInfo found;
			if(!sMethods.TryGetValue(key, out found))
			{
				for(Type t = type; t != null && found == null; t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(method => method.Name == name && method.GetParameters().Length == parameterCount);
				}
				sMethods[key] = found;
			}
			return found;
		}

		internal static object Invoke(MethodInfo method, object target, object[] arguments)
		{
			try
			{
				return method.Invoke(target, arguments);
			}
			catch(TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), message, 0);
			if(method != null)
			{
				IEnumerator routine = Invoke(method, behaviour, null) as IEnumerator;
				if(routine != null)
				{
					StartCoroutine(behaviour, routine);
				}
			}
		}

		internal static void SendMessage(GameObject go, string message, bool hasValue, object value)
		{
			bool received = false;
			foreach(MonoBehaviour behaviour in go.mComponents.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo method = hasValue ? FindMethod(behaviour.GetType(), message, 1) : null;
				object[] arguments = method != null ? new object[] { value } : null;
				method = method ?? FindMethod(behaviour.GetType(), message, 0);
				if(method != null)
				{
					received = true;
					Invoke(method, behaviour, arguments);
				}
			}
			if(!received)
			{
				Debug.LogError("SendMessage " + message + " has no receiver on " + go.name);
			}
		}
	}
}
