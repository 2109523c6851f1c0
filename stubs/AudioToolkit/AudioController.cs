// Replacement of ClockStone's Audio Toolkit (AudioController, AudioCategory, AudioItem, AudioSubItem):
// outside code that no registry serves. There is no sound device here: the controller keeps which
// items each category holds, what plays (the music apart from the effects) and each category's volume.
using System.Collections.Generic;
using UnityEngine;

public class AudioSubItem
{
	public AudioClip Clip;

	public float FadeOut;

	public float ClipStartTime;

	public float ClipStopTime;
}

public class AudioItem
{
	public enum LoopMode
	{
		DoNotLoop = 0,
		LoopSubitem = 1,
	}

	public string Name;

	public LoopMode Loop = LoopMode.DoNotLoop;

	public AudioSubItem[] subItems;
}

public class AudioCategory
{
	public string Name;

	public float volume = 1f;

	public AudioItem[] AudioItems;
}

public class AudioController : Singleton<AudioController>
{
	public AudioCategory[] AudioCategories = new AudioCategory[0];

	string mMusic;

	readonly List<string> mEffects = new List<string>();

	public static string music
	{
		get { return Instance.mMusic; }
	}

	public static bool IsPlaying(string audioID)
	{
		return Instance.mMusic == audioID || Instance.mEffects.Contains(audioID);
	}

	/// <summary>
	/// volume, delay and startTime are ignored here, while the Audio Toolkit applies them.
	/// </summary>
	public static void PlayMusic(string audioID, float volume, float delay, float startTime)
	{
		if(GetAudioItem(audioID) != null)
		{
			Instance.mMusic = audioID;
		}
	}

	public static void StopMusic()
	{
		Instance.mMusic = null;
	}

	/// <summary>
	/// An effect counts as playing until Stop is called, whatever its clip's length; in the Audio
	/// Toolkit a sound ends with its clip.
	/// </summary>
	public static void Play(string audioID)
	{
		if(GetAudioItem(audioID) != null && !Instance.mEffects.Contains(audioID))
		{
			Instance.mEffects.Add(audioID);
		}
	}

	public static void Stop(string audioID)
	{
		Instance.mEffects.Remove(audioID);
		if(Instance.mMusic == audioID)
		{
			Instance.mMusic = null;
		}
	}

	public static AudioItem GetAudioItem(string audioID)
	{
		foreach(AudioCategory category in Instance.AudioCategories)
		{
			foreach(AudioItem item in category.AudioItems ?? new AudioItem[0])
			{
				if(item.Name == audioID)
				{
					return item;
				}
			}
		}
		Debug.LogWarning("Audio item not found: " + audioID);
		return null;
	}

	public static AudioCategory GetCategory(string name)
	{
		return System.Array.Find(Instance.AudioCategories, category => category.Name == name);
	}

	public static void AddToCategory(AudioCategory category, AudioItem audioItem)
	{
		List<AudioItem> items = new List<AudioItem>(category.AudioItems ?? new AudioItem[0]);
		items.Add(audioItem);
		category.AudioItems = items.ToArray();
	}

	public static void SetCategoryVolume(string name, float volume)
	{
		AudioCategory category = GetCategory(name);
		if(category != null)
		{
			category.volume = volume;
		}
	}
}
