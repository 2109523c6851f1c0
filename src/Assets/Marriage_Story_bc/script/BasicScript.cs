/*
 * Handles the shared top-bar back and home buttons. A click records the button name. On a story
 * page, it first asks for confirmation through Main_script's basic popup, and the confirm callback
 * clears the page type and calls sceneBack again. sceneBackStart waits briefly, then either closes
 * an open popup or passes the page type on through Intent and pops the scene stack. It jumps
 * straight to HomeScene when the last button was home.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;


public class BasicScript : Singleton<BasicScript> {
	
	public GameObject ob_popup;

	/// <summary>
	/// Name of the last top-bar button pressed; a value other than "btn_home" pops one scene, and
	/// it is set to null after each pop.
	/// </summary>
	string mBackType  = string.Empty;
	string mPageType;

	public void setPageType(string _pageType)
	{
		mPageType = _pageType;
	}

	public void sceneBack()
	{
		StartCoroutine(sceneBackStart());
	}

	IEnumerator  sceneBackStart( )
	{
		yield return new WaitForSeconds(0.01f);

		// An open popup makes back close it instead of leaving the scene, except a popup whose
		// name contains "prefab_name_popup", which stays up.
		int count = ob_popup.transform.childCount;
		
		if(count > 0)
		{
			GameObject popup = Singleton<Main_script>.Instance.ob_popup;
			
			GameObject ob_popup_0 = popup.transform.GetChild(0).gameObject;
			
			if(ob_popup_0.name.Contains("prefab_name_popup") == false)
			{
				Singleton<Main_script>.Instance.popupOff();
			}
		}
		else
		{
			
			string mScene = Singleton<BCSceneManager>.Instance.mSceneManager.Peek();

			if(mPageType == "storyPage" )
			{
				string message = "스토리를 종료하시겠습니까?\n\n(스토리를 끝까지 읽지 않으면 다음 스토리를 볼 수 없습니다.)";

				Singleton<Main_script>.Instance.popupOn_Basic(message,1 , storyClosePopupCallBack);
			}
			else
			{
				if(mPageType != null)
				{
					Singleton<Intent>.Instance.inputString("pageType" ,mPageType);
				}

				mPageType = null;

				if(mBackType != "btn_home")
				{
					Singleton<BCSceneManager>.Instance.popScene(null);
				}
				else
				{			
					Singleton<BCSceneManager>.Instance.popSceneForName("HomeScene", null);
				}

				mBackType = null;
			}
		}
	}

	public void storyClosePopupCallBack()
	{
		mPageType = null;
		sceneBack();
	}

	public void onClick_firstBar_button(GameObject _button)
	{
		mBackType = _button.name;
		if(_button.name == "btn_back")
		{
			sceneBack();
		}
		else if(_button.name == "btn_home")
		{
			if(mPageType == "storyPage" )
			{
				string message = "스토리를 종료하시겠습니까?";

				Singleton<Main_script>.Instance.popupOn_Basic(message,1 , storyClosePopupCallBack);
			}
			else
			{
				mPageType = null;
				sceneBack();
			}
		}
	}
}
