/*
 * Handles the name-entry popup. An empty label shows a warning popup whose callback reopens the
 * name prompt. A non-empty name is saved to "userName" and handed to Story_script, and playNext
 * then resumes the story.
 */
using UnityEngine;

public class name_popup_script : MonoBehaviour 
{
	public GameObject prefab_name_popup;
	public UILabel label_name;

	// Use this for initialization
	void Start () 
	{

	}
	
	public void onClick_button(GameObject _button)
	{
		if (_button.name =="btn_iden") 
		{
			string mSt = label_name.text;
			if (mSt.Length == 0) 
			{
				Singleton<Main_script>.Instance.popupOn_Basic(Localization.Get ("Text_23"), 0, BasicPopupCallBack);
			}
			else
			{
				Prefs.SetString("userName", mSt);
				Singleton<Main_script>.Instance.popupOff();
				Singleton<Story_script>.Instance.mUserName = mSt;
				Singleton<Story_script>.Instance.playNext();
			}
		}
	}	

	public void BasicPopupCallBack()
	{
		Singleton<Main_script>.Instance.ob_popup.SetActive(true);
		Singleton<Story_script>.Instance.namePopup();

	}
}
