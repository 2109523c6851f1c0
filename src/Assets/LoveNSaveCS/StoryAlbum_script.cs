/*
 * Drives an album screen where the player picks one of several characters. The chosen index is
 * read from the "char_choice" preference on Start and written again on each new tab tap.
 * btnIconReplash then redraws the icon row and the profile art from that one index. The other
 * buttons leave for the intro, letter or story-reading scenes. Story and illustration pages share
 * one reading scene and are told apart by the "pageType" intent value.
 */
using UnityEngine;
using System.Text;

public class StoryAlbum_script : Scene 
{
	public GameObject sp_profile_bg;
	public GameObject[] sp_profile;
	public GameObject[] sp_profile_ch;
	public GameObject Grid_btn;
	public GameObject Grid_character_icon;
	
	private int mCharacterNumber;
	
	private string mType = string.Empty;

	// Use this for initialization
	void Start () 
	{

		Singleton<Main_script>.Instance.playBgm("1home");
		mCharacterNumber = Prefs.GetInt("char_choice", 0);
		btnIconReplash();
	}
	
	public void onClick_tap_button(GameObject _button)
	{
		// The index is the last character of the button name, so a name ending in "2" selects
		// character 2. Only one digit is read. Tapping the tab that is already selected returns
		// early, so nothing is saved or redrawn.
		int mChar = int.Parse(_button.name.Substring(_button.name.Length - 1, 1)); 
		if (mCharacterNumber == mChar)
		{
			return;
		}
		mCharacterNumber = mChar;
		Prefs.SetInt("char_choice", mCharacterNumber);

		btnIconReplash ();
	}

	public void onClick_button(GameObject _button)
	{
		if (_button.name.Equals("btn_back"))
		{
			Singleton<BCSceneManager>.Instance.replaceScene(Strings.SCENE_INTRO, null);
		}
		else if (_button.name.Equals("btn_letter"))
		{
			Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_LETTER, true, null);
		}
		else if (_button.name.Equals("btn_story"))
		{
			Singleton<Intent>.Instance.inputString("pageType", "Story");
			Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_STORY_READING, true, null);
		}
		else if (_button.name.Equals("btn_illust"))
		{
			Singleton<Intent>.Instance.inputString("pageType", "Illust");
			Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_STORY_READING, true, null);
		}
	}

	// 아이콘 리플레쉬
	public void btnIconReplash ()
	{
		for(int i=0; i<Grid_character_icon.transform.childCount; i++)
		{
			GameObject btn_grid = Grid_character_icon.transform.GetChild(i).gameObject;
			// Child order in the icon grid must match character indices, because child i is
			// highlighted only when i equals the chosen index.
			if (mCharacterNumber == i)
			{
				btn_grid.transform.GetComponent<UISprite>().spriteName = "explain_box_image2";
				btn_grid.transform.GetComponent<UIButton>().normalSprite = "explain_box_image2";
			}
			else
			{
				btn_grid.transform.GetComponent<UISprite>().spriteName = "explain_box_image";
				btn_grid.transform.GetComponent<UIButton>().normalSprite = "explain_box_image";
			}
		}

		StringBuilder profile_name = new StringBuilder();
		profile_name.AppendFormat("{0}{1}", "profile_p16_", mCharacterNumber + 1);

		// Eight profile entries are hidden here, so sp_profile needs at least eight elements, and
		// mCharacterNumber must index inside both profile arrays.
		for (int i = 0; i < 8 ; i ++)
		{
			sp_profile[i].SetActive(false);
		}
		sp_profile[mCharacterNumber].SetActive(true);
		// The first tween snaps the portrait's alpha to 0 and the second runs it from 0 to 1, so
		// every new selection replays the fade-in.
		Singleton<TweenScript>.Instance.setTweenAlpha(sp_profile_ch[mCharacterNumber], 0.0f, 0.0f, 0.0f, 0.0f);
		Singleton<TweenScript>.Instance.setTweenAlpha(sp_profile_ch[mCharacterNumber], 0.0f, 0.4f, 0.0f, 1.0f);
	}
}
