using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player anew, with no saved progress; what the game reports as an error fails it.
public abstract class GameTest : IDisposable
{
	readonly StringWriter mErrors = new StringWriter();
	readonly TextWriter mStandardError = Console.Error;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PREFS_PATH", Path.Combine(Path.GetTempPath(), "game-tests-prefs.json"));
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Console.SetError(mErrors);
	}

	public void Dispose()
	{
		Console.SetError(mStandardError);
		Assert.Equal(string.Empty, mErrors.ToString());
	}

	// Starts the player past the logo, on the intro, as a returning player.
	protected static void StartAtIntro()
	{
		Prefs.SetBool("permisstion_check", true);
		Shell.Start();
		Engine.Run(3f);
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
	}

	// Opens a scene over the intro as its button would, without the fade.
	protected static void Open(string scene, string pageType = "Story")
	{
		StartAtIntro();
		Intent.Instance.inputString("pageType", pageType);
		BCSceneManager.Instance.pushSceneForAdd(scene);
		Engine.Run(0.5f);
	}

	protected static void Do(string command)
	{
		Shell.Execute(command);
	}

	protected static string TopScene
	{
		get { return BCSceneManager.Instance.mSceneManager.Peek(); }
	}

	protected static GameObject Find(string path)
	{
		return GameObject.Find(path);
	}

	protected static string Text(string path)
	{
		return Find(path).GetComponent<UILabel>().text;
	}

	protected static string Image(string path)
	{
		return Find(path).GetComponent<UI2DSprite>().sprite2D.name;
	}

	protected static bool Enabled(string path)
	{
		return Find(path).GetComponent<UIButton>().isEnabled;
	}

	// The names of the open popups.
	protected static List<string> Popups
	{
		get
		{
			List<string> names = new List<string>();
			Transform root = Main_script.Instance.ob_popup.transform;
			for(int i = 0; i < root.childCount; i++)
			{
				names.Add(root.GetChild(i).name);
			}
			return names;
		}
	}
}
