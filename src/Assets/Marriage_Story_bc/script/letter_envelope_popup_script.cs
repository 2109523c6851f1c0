/*
 * Shows the chosen character's name on the envelope. Taps are ignored for one second after Start.
 * After that, a tap opens the letter popup for that character with the user's stored letter
 * number. Main_script.OnStringBuilder builds that number's key from the userId plus
 * "letter_number".
 */
using UnityEngine;
using System.Collections;

public class letter_envelope_popup_script : MonoBehaviour {

	public GameObject sp_name_tag;

	public UILabel Label_name;

	public GameObject prefab_Letter_popup;

	bool mClickON;
	int mCharacterNumber;

	void Start () {

		mCharacterNumber = Prefs.GetInt("char_choice", 0);

		Label_name.text = Localization.Get(string.Format("character_name_{0}", mCharacterNumber));

		StartCoroutine(click_delay());
	}

	IEnumerator click_delay()
	{
		yield return new WaitForSeconds(1);

		mClickON = true;
	}

	public void onClick_button(GameObject _button)
	{
		if(mClickON == false)
			return;

		string key = Singleton<Main_script>.Instance.OnStringBuilder("letter_number",null);

		int letter_number = Prefs.GetInt(key,0);

		GameObject ob_letter_pop = Singleton<Main_script>.Instance.popupOn(prefab_Letter_popup,true);

		ob_letter_pop.transform.GetComponent<letter_popup_script>().letterSetting(mCharacterNumber, letter_number);
	}
}
