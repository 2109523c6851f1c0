/*
 * Runs the title screen: Start plays the home music and hides the coupon button unless the free
 * version is active, and button clicks show prefab_set_popup, start play or open the coupon popup.
 */
using UnityEngine;

using b2v2;

public class IntroScript : Scene 
{
	public GameObject prefab_set_popup;
	public GameObject btn_coupon;

	void Start()
	{
		Singleton<Main_script>.Instance.playBgm("1home");

		if(!Singleton<Main_script>.Instance.GetFreeVersion())
		{
			btn_coupon.SetActive(false);
		}
	}

	public void onClick_button(GameObject _button)
	{
		if( _button.name == "btn_set" )
		{
			Singleton<Main_script>.Instance.popupOn(prefab_set_popup, true);
		}
		else if( _button.name == "btn_start" )
		{
			playStart();
		}
		else if( _button.name == "btn_coupon" )
		{
			Singleton<Main_script>.Instance.OnCouponPopup();
		}

	}

	public void playStart()
	{
		// A saved "prologue" flag skips straight to the album scene; otherwise the prologue story
		// type, its language-specific DataXML path and its title are written to Intent before the
		// story scene is pushed.
		bool bPrologueRead = Prefs.GetBool("prologue", false );
		
		if ( bPrologueRead )
		{
			Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_ALBUM, true );
		}
		else
		{
			Singleton<Intent>.Instance.inputString(Strings.INTENT_STORY_TYPE, Strings.STORY_PROLOGUE );
			string filename = string.Format("DataXML/{0}/prologue", Main_script.LANGUAGE_TYPE_TEXT);

			Singleton<Intent>.Instance.inputString(Strings.INTENT_STORY_FILE_NAME, filename );
			Singleton<Intent>.Instance.inputString(Strings.INTENT_STORY_TITLE, Localization.Get("Text_27") );
			Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_STORY, true);
		}
	}
}
