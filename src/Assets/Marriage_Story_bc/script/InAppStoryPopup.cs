/*
 * Lays out the store popup for one character and forwards buy clicks to Main_script.InAppPurchase.
 * PopupSetting stores the character index that the buy handlers later use to pick a product key.
 * It shows the all-package panel only when none of the eight "{n}_inapp" flags is set, and picks
 * sprites and text from the index.
 */
using UnityEngine;

public class InAppStoryPopup : MonoBehaviour {

	public GameObject AllPackagePopup;

	public GameObject StoryPopup;

	public UISprite StoryPackageTitle;

	public UILabel Label_ment;

	int mCharacter;

	public void PopupSetting(int _char)
	{
		mCharacter = _char;

		// Stays true only if every slot 0–7 is unpurchased; one owned slot hides the all-package
		// offer and moves the story panel up to y=150.
		bool check = true;
		for(int i = 0 ; i < 8 ; ++i )
		{
			if(Prefs.GetBool(string.Format("{0}_inapp" , i) , false))
				check = false;
		}

		if(check == true)
		{
			AllPackagePopup.SetActive(true);

			StoryPopup.SetActive(true);

			AllPackagePopup.transform.localPosition = new Vector3(0, 230, 0);
			StoryPopup.transform.localPosition = new Vector3(0, -158, 0);
		}
		else
		{
			AllPackagePopup.SetActive(false);

			StoryPopup.SetActive(true);
			StoryPopup.transform.localPosition = new Vector3(0, 150, 0);
		}

		// Sprite names are 1-based: character 0 gives "StoryPackage_b1", and the title adds the
		// language suffix, e.g. "StoryPackage_b1_KR".
		StoryPopup.GetComponent<UISprite>().spriteName = string.Format("StoryPackage_b{0}",_char+1);

		StoryPackageTitle.spriteName = string.Format("StoryPackage_b{0}_{1}",_char+1 ,Main_script.LANGUAGE_TYPE_TEXT);

		Label_ment.text = Localization.Get(string.Format("inapp_ment_{0}", _char));
	}


	public void OnClick_All(GameObject _btn)
	{
		Singleton<Main_script>.Instance.InAppPurchase(Strings.INAPP_ALL_PACKAGE_KEY , mCharacter);
	}

	public void OnClick(GameObject _btn)
	{
		if(_btn.name.Equals("btn_x"))
		{
			Singleton<Main_script>.Instance.popupOff();

		}
		else if(_btn.name.Equals("btn_buy_story"))
		{
			// The key table depends on the free/paid build flag and is indexed by mCharacter, so
			// PopupSetting must run first.
			if( Singleton<Main_script>.Instance.GetFreeVersion() )
			{
				Singleton<Main_script>.Instance.InAppPurchase(Strings.INAPP_PACKAGE_KEY_FREE[mCharacter] , mCharacter);
			}
			else
			{
				Singleton<Main_script>.Instance.InAppPurchase(Strings.INAPP_PACKAGE_KEY_PRI[mCharacter] , mCharacter);
			}
		}
	}
}
