/*
 * Displays an illustration picked by another scene: Start reads its number from the shared Intent
 * store and loads the matching sprite, and clicking the illustration button pops back to the
 * story-reading scene.
 */
using UnityEngine;

public class Illust_script : MonoBehaviour {

	public GameObject ob_illust;

	
	
	Sprite mImgSprite;
	
	string mIllustName = string.Empty;	
	
	// Use this for initialization
	void Start () {

			// Intent로부터 일러스트레이션 번호를 받아온다
			int votechartype; 
			votechartype = Singleton<Intent>.Instance.outputInt("iillustNumber", 0);

			System.Text.StringBuilder bin = new System.Text.StringBuilder ();
			// Number 3 yields "i_3", so the sprite path becomes Character/Img/i_3.
			bin.AppendFormat("{0}{1}", "i_", votechartype);
			mIllustName = bin.ToString ();

			ob_illust.transform.GetComponent<UI2DSprite>().sprite2D = (Sprite) Resources.Load<Sprite>(string.Format("Character/Img/{0}", mIllustName));

	}


	//버튼에 대한 처리
	public void clicked_button(GameObject _button)
	{
		
		if (_button.name == "btn_illust")
		{
			Singleton<BCSceneManager>.Instance.popSceneForName (Strings.SCENE_STORY_READING);
		}


	}
}
