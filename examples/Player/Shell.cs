// The player's typed input: clicks, text entry and sliders delivered as NGUI would, time passing, and
// a printout of what is on the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Shell
{
	// Loads the scenes' builders and MainScene, as the player does at start.
	public static void Start()
	{
		Scenes.Register();
		SceneManager.LoadScene(Strings.SCENE_MAIN, LoadSceneMode.Single);
		Engine.Run(1f);
	}

	// Runs one command; every command but show and quit is followed by a second of play.
	public static void Execute(string line)
	{
		// Splits into at most three words, so the text keeps its spaces: "type Input_name Big Bob"
		// gives the text "Big Bob". Missing words become empty strings.
		string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words[1] : string.Empty;
		string text = words.Length > 2 ? words[2] : string.Empty;
		// wait replaces this one second with its parsed argument, so "wait 2.5" runs 2.5 seconds.
		float seconds = 1f;
		float value = 0f;

		// An empty or blank line has no words and falls to default, which prints the command list
		// without running any time.
		switch(words.Length == 0 ? string.Empty : words[0])
		{
		case "show":
			Show();
			return;
		case "quit":
			Application.Quit();
			return;
		case "wait":
			if(!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				Console.WriteLine("wait <seconds>");
				return;
			}
			break;
		case "click":
		case "type":
		case "slide":
			GameObject go = GameObject.Find(argument);
			// Labels are collected from the object and all of its children, hidden ones included,
			// but the slider must be on the object itself.
			UILabel[] labels = go == null ? null : go.GetComponentsInChildren<UILabel>(true);
			UISlider slider = go == null ? null : go.GetComponent<UISlider>();
			// Any failure prints a message and returns before time runs: no object, type with no
			// label, or slide with no slider or with a value that isn't a number in invariant
			// form, such as 0,5.
			if(go == null || (words[0] == "type" && labels.Length == 0) || (words[0] == "slide" && (slider == null || !float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))))
			{
				Console.WriteLine("no active object " + argument + (words[0] == "click" ? string.Empty : " to " + words[0]));
				return;
			}
			if(words[0] == "click")
			{
				// click sends OnClick to every component on the object, as NGUI's input would.
				go.SendMessage("OnClick");
			}
			else if(words[0] == "type")
			{
				// The first label found gets the text, and that is the object's own label when it
				// has one.
				labels[0].text = text;
			}
			else
			{
				slider.value = value;
			}
			break;
		default:
			Console.WriteLine("commands: click <name or path>, type <name> <text>, slide <name> <value>, wait <seconds>, show, quit");
			return;
		}
		Engine.Run(seconds);
	}

	// The open scenes and, in each, the active objects with their labels, sprites, buttons and sliders.
	public static void Show()
	{
		List<string> names = new List<string>();
		for(int i = 0; i < SceneManager.sceneCount; i++)
		{
			names.Add(SceneManager.GetSceneAt(i).name);
		}
		Console.WriteLine("scenes: " + string.Join(", ", names) + "   music: " + (AudioController.music ?? "none"));
		foreach(string name in names)
		{
			foreach(GameObject root in SceneManager.GetSceneByName(name).GetRootGameObjects())
			{
				Describe(root);
			}
		}
	}

	static void Describe(GameObject go)
	{
		// An inactive object is skipped along with its whole subtree.
		if(!go.activeInHierarchy)
		{
			return;
		}
		List<string> parts = new List<string>();
		UILabel label = go.GetComponent<UILabel>();
		UISprite sprite = go.GetComponent<UISprite>();
		UI2DSprite sprite2D = go.GetComponent<UI2DSprite>();
		UIWidget widget = go.GetComponent<UIWidget>();
		UIButton button = go.GetComponent<UIButton>();
		UISlider slider = go.GetComponent<UISlider>();
		if(label != null && label.text.Length > 0)
		{
			parts.Add("\"" + label.text.Replace("\n", "\\n") + "\"");
		}
		if(sprite != null && !string.IsNullOrEmpty(sprite.spriteName))
		{
			parts.Add("sprite " + sprite.spriteName);
		}
		if(sprite2D != null && sprite2D.sprite2D != null)
		{
			parts.Add("image " + sprite2D.sprite2D.name);
		}
		if(widget != null && widget.alpha < 1f)
		{
			parts.Add("alpha " + widget.alpha.ToString("0.##", CultureInfo.InvariantCulture));
		}
		if(button != null)
		{
			parts.Add(button.isEnabled ? "[button]" : "[button off]");
		}
		if(slider != null)
		{
			parts.Add("[slider " + slider.value.ToString("0.##", CultureInfo.InvariantCulture) + "]");
		}
		// An object prints only if something was collected, but its children are still walked, so
		// a group object with nothing to show appears only through them.
		if(parts.Count > 0)
		{
			Console.WriteLine("  " + Engine.PathOf(go).Substring(1) + "  " + string.Join("  ", parts));
		}
		for(int i = 0; i < go.transform.childCount; i++)
		{
			Describe(go.transform.GetChild(i).gameObject);
		}
	}
}
