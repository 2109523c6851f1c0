/*
 * Settings popup that loads both volume sliders from saved preferences, defaulting to 1, and saves
 * each slider as it moves. Music volume is also sent to Main_script. The buttons close the popup,
 * quit the app or start a purchase restore.
 */
using UnityEngine;
using TownsShared;


public class set_popup : Singleton<set_popup> {


	public GameObject mBgm_ProgressBar, mEffect_ProgressBar;
	public GameObject btn_restore;
	
	public UIGrid ob_btn;

	// Use this for initialization
	void Start () 
	{

		mBgm_ProgressBar.GetComponent<UISlider>().sliderValue = Prefs.GetFloat("bgm_volume", 1f);
		mEffect_ProgressBar.GetComponent<UISlider>().sliderValue = Prefs.GetFloat("effect_volume", 1f);
		// The restore button starts hidden, and Reposition lays the grid out again after that
		// change.
		btn_restore.SetActive(false);
		ob_btn.Reposition();
	}

	public void SoundVolum(GameObject progressBar)
	{
		if (progressBar.name == "ProgressBar_bgm") 
		{
			float mVol = progressBar.GetComponent<UISlider>().value;
			Prefs.SetFloat("bgm_volume", mVol);
			
			// Any nonzero music volume restarts the home track before the new volume is applied;
			// at 0 only the volume is set.
			if (mVol != 0)
			{
				Singleton<Main_script>.Instance.playBgm("1home");
			}
			Singleton<Main_script>.Instance.SoundVolume("Bgm", mVol);
		}
		else if (progressBar.name == "ProgressBar_effect") 
		{
			float mVol = progressBar.GetComponent<UISlider>().value;
			Prefs.SetFloat("effect_volume", mVol);
		}
	}
	

	public void onClick_button(GameObject _button)
	{
		if (_button.name == "btn_x") 
		{
			Singleton<Main_script>.Instance.popupOff();
		}
		else if (_button.name == "btn_end") 
		{
			Application.Quit();			
		}
		else if (_button.name == "btn_restore")
		{
			Singleton<Main_script>.Instance.SetInApp(true);
			Singleton<Day7InappManager>.Instance.RestorePurchasedItem();
		}
	}


}
