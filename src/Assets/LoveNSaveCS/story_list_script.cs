/*
 * One entry in a story list. storyListSetting stores the character, type and index and builds the
 * resource path. A tap records the chosen index, may mark the entry checked, and passes path,
 * title, type and index through the Intent. It then pushes the story scene, whose Start reads
 * those values.
 */
using UnityEngine;

public class story_list_script : MonoBehaviour 
{
	
	public GameObject sp_lock;
	public GameObject sp_check;
	public UILabel label_number;
	public UIButton btn_story;

	private int mType;
	private int mIndex;
	private int mCharacter;
	
	private string mFile;
	private string mFileName;

	public story_list_script()
	{	
	}
	
	public void storyListSetting(int _char, string _file, string _fileName, int type, int index)
	{
		btn_story.enabled = true;
		sp_lock.SetActive(false);
		mCharacter = _char;
		mType = type;
		mIndex= index;
		mFileName = _fileName;
		if (type == 0) 
		{
			mFile = string.Format("Character/{0}/{1}/xml/{2}", Main_script.LANGUAGE_TYPE_TEXT, Strings.CHARCTER_FILE_NAME[_char], _file);
		} 
		else 
		{
			mFile = string.Format("Event/{0}/{1}/{2}", Main_script.LANGUAGE_TYPE_TEXT, Strings.CHARCTER_FILE_NAME[_char], _file);
		}
		
		label_number.text = _fileName;
	}
	
	public void onClick_button(GameObject _button)
	{
		if (mType == 0)
		{
			Prefs.SetInt(string.Format("{0}_story_num", mCharacter), mIndex);
			
			// For type 0, the index is saved either way, but the entry is checked and Main_script
			// notified only when the character's "_inapp" flag is set. The story opens in every
			// case.
			if (Prefs.GetBool(string.Format("{0}_inapp", mCharacter), false))
			{
				Singleton<Main_script>.Instance.StoryListCheck(mCharacter, mIndex, mType);
				sp_check.SetActive(true);
			}
		}
		else
		{
			// Other types save under a separate event key and are always checked.
			Prefs.SetInt(string.Format("{0}_story_event_num", mCharacter), mIndex);
			Singleton<Main_script>.Instance.StoryListCheck(mCharacter, mIndex, mType);
			sp_check.SetActive(true);
		}
		Singleton<Intent>.Instance.inputString(Strings.INTENT_STORY_FILE_NAME, mFile);
		Singleton<Intent>.Instance.inputString(Strings.INTENT_STORY_TITLE, mFileName);
		Singleton<Intent>.Instance.inputString(Strings.INTENT_STORY_TYPE, Strings.STORY_BASIC);
		Singleton<Intent>.Instance.inputInt(Strings.INTENT_STORY_INDEX, mIndex);
		
		Singleton<BCSceneManager>.Instance.pushSceneForAdd(Strings.SCENE_STORY, null);
	}

	public void OnClick() 
	{
		// Opens the reading scene's purchase popup for this entry's character.
		Singleton<StoryReading_script>.Instance.InAppPopup(mCharacter);
	}
	
	public void ListCheck(bool check)
	{
		sp_check.SetActive(check);
	}
	
	public void ListLock(bool check)
	{
		sp_lock.SetActive(check);
		// Locking an entry also disables its button, and unlocking enables it.
		btn_story.enabled = check ? false : true;
	}
}
