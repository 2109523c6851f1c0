/*
 * Displays one letter. Start hides the popup box's children, deactivating the last and making the
 * rest transparent, then runs letterBoxAnimation, which grows the box's height and reveals them.
 * letterSetting fills the title and body from the letter tables, replacing "###" with the stored
 * user name. Callers run it right after popupOn, before Start.
 */
using UnityEngine;
using System.Collections;

public class letter_popup_script : MonoBehaviour {

	public GameObject prefab_Letter_popup;

	public UILabel Label_title;
	public UILabel Label_letter;

	void Start () {

		for(int i= 0; i < prefab_Letter_popup.transform.childCount ; ++i)
		{
			GameObject ob = prefab_Letter_popup.transform.GetChild(i).gameObject;

			if(i == prefab_Letter_popup.transform.childCount-1)
				ob.SetActive(false);
			else
				Singleton<TweenScript>.Instance.setTweenAlpha(ob ,0,0,0,0);
		}

		StartCoroutine(letterBoxAnimation());
	}

	public void onClick_button(GameObject _button)
	{
		if(_button.name == "btn_x")
		{
			string key = Singleton<Main_script>.Instance.OnStringBuilder("letter",null);

			// Closing clears the per-user "letter" flag before removing the popup.
			Prefs.SetBool(key,false);
			Singleton<Main_script>.Instance.popupOff();
		}
	}

	public  void letterSetting( int characterNumber, int letterNumber)
	{

		string userName = Prefs.GetString("userName" , string.Empty);

		Label_title.text = string.Format(Localization.Get("Text_11"), Localization.Get(string.Format("character_name_{0}", characterNumber)), (letterNumber+1));

		// Indexed by character, language and letter number, so all three must lie within the
		// table's bounds.
		Label_letter.text = letter_Data.LETTER_MES[characterNumber,Main_script.LANGUAGE_TYPE,letterNumber].Replace("###" , userName);
	

	}
	
	IEnumerator letterBoxAnimation()
	{
		yield return new WaitForSeconds(0.1f);
		
		// Height rises from 306 by 15 per step and stops on reaching 816, so 33 steps run and the
		// last height set is 801; each step waits at least one frame.
		int count_ = 306;

		while(true)
		{
			count_ += 15;

			if(count_ >= 816)
				break;

			prefab_Letter_popup.transform.GetComponent<UI2DSprite>().height = count_;

			yield return new WaitForSeconds(0.000001f);
		}

		for(int i= 0; i < prefab_Letter_popup.transform.childCount ; ++i)
		{
			GameObject ob = prefab_Letter_popup.transform.GetChild(i).gameObject;
			
			if(i == prefab_Letter_popup.transform.childCount-1)
				ob.SetActive(true);
			else
				Singleton<TweenScript>.Instance.setTweenAlpha(ob ,0.2f, 0.6f, 0, 1);
		}
	}
}
