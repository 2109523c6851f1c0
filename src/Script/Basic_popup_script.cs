/*
 * Notice popup set up by Main_script.popupOn_Basic: popupType lays out one or two buttons,
 * popupMent sets the text, and showPopup stores the confirm callback. Every click first closes all
 * popups. Only "btn_iden" then runs the callback, so a callback may open a new popup.
 */
using UnityEngine;

public class Basic_popup_script : Layer {

	public delegate void CALLBACK();

	CALLBACK popupCallBack;

	public UILabel label_ment;

	public GameObject sp_patten;

	public GameObject btn_iden;
	public GameObject btn_close;

	void Start () 
	{

	}

	public void showPopup( CALLBACK callback)
	{
		popupCallBack = callback;
	}

	public void popupType(int btnType)
	{
		if(btnType == 0)
		{
			btn_close.SetActive(false);
			btn_iden.transform.localPosition = new Vector3(0,-138,0);
		}
		else
		{
			btn_close.SetActive(true);
			btn_iden.transform.localPosition = new Vector3(110,-138,0);
			btn_close.transform.localPosition = new Vector3(-118,-138,0);
		}
	}

	public void popupMent(string _ment)
	{
		label_ment.text = _ment;
	}

	public void onClick_button(GameObject _button)
	{
		Singleton<Main_script>.Instance.popupOff();
		if(_button.name == "btn_iden")
		{
			if(popupCallBack != null)
				popupCallBack();
		}
		else if(_button.name == "btn_close")
		{
		}

	
	}
}
