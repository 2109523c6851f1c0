/*
 * Consent screen: the start button stays disabled until the checkbox is toggled on, and each
 * toggle swaps the check and start sprites between on and off. Starting stores "permisstion_check"
 * so LogoScript goes to the intro next time, then replaces this scene with the intro.
 */
using UnityEngine;

public class PermissionScene : MonoBehaviour {

	public UIButton btn_Check;
	public UISprite sp_Check;

	public UISprite sp_Start;
	public UIButton btn_Start;

	bool check;

	public GameObject[] mLabel;

	void Start () {
	
		btn_Start.enabled = false;

		// Shows the label for the current language; mLabel needs entries at indices 0 and 1.
		mLabel[Main_script.LANGUAGE_TYPE].SetActive(true);
	}

	public void OnClick_Check()
	{
		if( check )
		{
			check = false;
			sp_Check.spriteName = "Access_popup_check_off";
			btn_Check.normalSprite = "Access_popup_check_off";

			btn_Start.enabled = false;
			sp_Start.spriteName = "Access_popup_btn_off";
			btn_Start.normalSprite = "Access_popup_btn_off";
		}
		else
		{
			check = true;
			sp_Check.spriteName = "Access_popup_check_on";
			btn_Check.normalSprite = "Access_popup_check_on";

			btn_Start.enabled = true;
			sp_Start.spriteName = "Access_popup_btn_on";
			btn_Start.normalSprite = "Access_popup_btn_on";
		}
	}

	public void OnClick_Start()
	{
		Prefs.SetBool("permisstion_check" , true);
		Singleton<BCSceneManager>.Instance.replaceScene(Strings.SCENE_INTRO,null);
	}
}
