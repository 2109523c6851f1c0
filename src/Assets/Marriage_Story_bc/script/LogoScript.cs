/*
 * Plays the logo animation, then after 2.5 seconds replaces the scene with the intro if the
 * permission flag is already stored, otherwise with the permission scene.
 */
using UnityEngine;
using System.Collections;

public class LogoScript : MonoBehaviour {

	public Animation Ani;
	void Start () {
		StartCoroutine(Animation());
	}

	IEnumerator Animation()
	{
		Ani.Play("LogoAni");

		yield return new WaitForSeconds(2.5f);

		if(Prefs.GetBool("permisstion_check" , false) == true)
		{
			Singleton<BCSceneManager>.Instance.replaceScene(Strings.SCENE_INTRO ,null);
		}
		else
		{
			Singleton<BCSceneManager>.Instance.replaceScene(Strings.SCENE_PERMISSION ,null);
		}

	}
}
