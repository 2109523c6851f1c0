/*
 * Keeps a stack of scene names loaded additively. A push hides the active root objects of the
 * current top and loads the new scene above it; a pop unloads the top and shows again what the new
 * top had hidden. mHidden records exactly which roots each scene hid, so roots that were already
 * inactive stay inactive when the scene is shown. When fade is requested and onFadeIn is set, a
 * push runs onFadeIn, then loads, then runs onFadeOut.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

// The stack of the scenes open above MainScene; only the top one is active.
public class BCSceneManager : Singleton<BCSceneManager>
{
	public delegate IEnumerator OnFade();

	public OnFade onFadeIn;
	public OnFade onFadeOut;

	public Stack<string> mSceneManager = new Stack<string>();

	Dictionary<string, List<GameObject>> mHidden = new Dictionary<string, List<GameObject>>();

	public void pushScene(string name, bool fade, object param = null)
	{
		if(fade && onFadeIn != null)
		{
			StartCoroutine(fadeScene(name));
		}
		else
		{
			pushSceneForAdd(name, param);
		}
	}

	IEnumerator fadeScene(string name)
	{
		yield return StartCoroutine(onFadeIn());
		pushSceneForAdd(name);
		yield return StartCoroutine(onFadeOut());
	}

	public void pushSceneForAdd(string name, object param = null)
	{
		if(mSceneManager.Count > 0)
		{
			setSceneActive(mSceneManager.Peek(), false);
		}
		mSceneManager.Push(name);
		SceneManager.LoadScene(name, LoadSceneMode.Additive);
	}

	public void popScene(object param = null)
	{
		if(mSceneManager.Count > 0)
		{
			closeTop();
		}
		showTop();
	}

	/// <summary>
	/// Unloads scenes from the top until name is on top, but never the last one, so a name that
	/// isn't on the stack leaves only the bottom scene. With the stack Intro, Album, Story and name
	/// Album, only Story is closed.
	/// </summary>
	public void popSceneForName(string name, object param = null)
	{
		while(mSceneManager.Count > 1 && mSceneManager.Peek() != name)
		{
			closeTop();
		}
		showTop();
	}

	public void replaceScene(string name, object param = null)
	{
		while(mSceneManager.Count > 0)
		{
			closeTop();
		}
		pushSceneForAdd(name, param);
	}

	void closeTop()
	{
		string name = mSceneManager.Pop();
		mHidden.Remove(name);
		SceneManager.UnloadSceneAsync(name);
	}

	void showTop()
	{
		if(mSceneManager.Count > 0)
		{
			setSceneActive(mSceneManager.Peek(), true);
		}
	}

	// Hides the scene's active roots, or shows again the ones it hid.
	void setSceneActive(string name, bool active)
	{
		if(!active)
		{
			List<GameObject> roots = new List<GameObject>();
			foreach(GameObject root in SceneManager.GetSceneByName(name).GetRootGameObjects())
			{
				if(root.activeSelf)
				{
					roots.Add(root);
					root.SetActive(false);
				}
			}
			mHidden[name] = roots;
		}
		else if(mHidden.ContainsKey(name))
		{
			foreach(GameObject root in mHidden[name])
			{
				root.SetActive(true);
			}
			mHidden.Remove(name);
		}
	}
}
