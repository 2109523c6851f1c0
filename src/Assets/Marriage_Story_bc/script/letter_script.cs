/*
 * Lists four letters for the chosen character. Grid children 0–3 show a title and preview when the
 * "LetterOpen{char}_{i}" flag is set, and placeholder text otherwise. The open state is cached so
 * a click opens the letter popup for an open letter or shows a locked message.
 */
using UnityEngine;

public class letter_script : MonoBehaviour {

	public GameObject prefab_Letter_popup;

	public GameObject grid_list;

	private int mCharacterNumber;

	/// <summary>
	/// Open state for grid children 0–3, filled by letterListSetting; the grid needs at least four
	/// children.
	/// </summary>
	private bool[] open_letter = new bool[4];

	void Start () {

		mCharacterNumber = Prefs.GetInt("char_choice",0);		

		letterListSetting();
	}

	public void letterListSetting()
	{

		for(int i = 0; i < 4; ++i)
		{
			GameObject ob_letter = grid_list.transform.GetChild(i).gameObject;

			GameObject ob_title = ob_letter.transform.Find("Label_title").gameObject;
			GameObject ob_letter_text = ob_letter.transform.Find("Label_letter").gameObject;

			string key = string.Format("LetterOpen{0}_{1}", mCharacterNumber,i);

			bool isAvailable = Prefs.GetBool(key,false);

			open_letter[i] = isAvailable;

			if(isAvailable == true)
			{
				ob_title.transform.GetComponent<UILabel>().text = string.Format(Localization.Get("Text_11"), Localization.Get(string.Format("character_name_{0}", mCharacterNumber)), (i+1) );
				ob_letter_text.transform.GetComponent<UILabel>().text = letter_Data.LETTER_TITLE[mCharacterNumber,Main_script.LANGUAGE_TYPE,i].Replace("###" , Prefs.GetString("userName",string.Empty ));
			}
			else
			{
				ob_title.transform.GetComponent<UILabel>().text = Localization.Get("Text_9");
				ob_letter_text.transform.GetComponent<UILabel>().text = Localization.Get("Text_10");
			}
		}
	}

	public void OnClick()
	{
		// Returns to the album scene through popSceneForName.
		Singleton<BCSceneManager>.Instance.popSceneForName(Strings.SCENE_ALBUM,null);
	}

	public void onClick_button(GameObject _button)
	{
		// The index is the name's last character, so button names must end in a digit 0–3; e.g.
		// "btn_letter2" opens letter 2.
		int letter_number = int.Parse(_button.name.Substring(_button.name.Length-1,1));

		if(open_letter[letter_number] == true)
		{
			GameObject ob_letter_pop = Singleton<Main_script>.Instance.popupOn(prefab_Letter_popup,true);
			ob_letter_pop.transform.GetComponent<letter_popup_script>().letterSetting(mCharacterNumber, letter_number);
		}
		else
		{
			Singleton<Main_script>.Instance.popupOn_Basic(Localization.Get("Text_35"),0,null);
		}
	}
}
