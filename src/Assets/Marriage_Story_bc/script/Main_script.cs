/*
 * Acts as the central app singleton. On start it sets the frame rate and language, wires scene
 * fades and the purchase, restore, coupon and ad events, and requests the BGM asset bundle, whose
 * completion pushes the logo scene. It owns the single popup layer, where every popup call first
 * clears what is open, plus the toast box, music and effect playback through AudioController
 * categories, and the per-character read-story lists saved to Prefs as text. Purchases, restores
 * and coupon rewards all end by setting "{n}_inapp" flags in Prefs, which other screens read to
 * unlock content.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ClockStone;

public class Main_script : Singleton<Main_script> {

	/// <summary>
	/// Build flag: true selects the free product keys and attribution reporting; false unlocks
	/// slots 0–3 in Start.
	/// </summary>
	bool mFreeVersion = true;

	/// <summary>
	/// 0 for Korean, 1 for every other system language; used as the language index into letter_Data
	/// tables and PermissionScene labels, so those need both entries.
	/// </summary>
	public static int LANGUAGE_TYPE = 1;

	public static string  LANGUAGE_TYPE_TEXT = string.Empty;

	#region UI

	public Camera Camera_particle;

	public GameObject ob_popup;

	public GameObject mFadeInOut;

	public GameObject prefab_notice_popup;

	public GameObject sp_tost_box;

	public GameObject prefab_coupon_popup;

	public delegate void CALLBACK();

	/// <summary>
	/// Callback of the current basic popup; each popupOn_Basic call replaces it, so only the latest
	/// popup's confirm action is kept.
	/// </summary>
	CALLBACK popupCallBack;

	private float FADE_DURATION = 0.4f;
	#endregion

	string mEffectName = string.Empty;

	public int mFreeOpenNum = 3;

	int mErrorCode;

	/// <summary>
	/// InAppReseult refreshes the story screen and shows the success popup only while this is true;
	/// InAppPurchase sets it.
	/// </summary>
	bool mInAppInit = false;

	Dictionary<int, Dictionary<int, bool>> mListStory = new Dictionary<int, Dictionary<int, bool>>();

	Dictionary<int, Dictionary<int, bool>> mListStoryEvent = new Dictionary<int, Dictionary<int, bool>>();

	public delegate void OnNotification();

	public OnNotification onInAppReseult
	{
		get;
		set;
	}

	public bool GetFreeVersion()
	{
		return mFreeVersion;
	}

	public void SetInApp( bool inapp )
	{
		mInAppInit = inapp;
	}

	public bool GetInApp()
	{
		return mInAppInit;
	}

	void Start () {
	
		// With vSync off, targetFrameRate caps rendering at 45 fps; the screen is kept awake.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 45;

		// BCSceneManager runs these coroutines around scene changes; fadeIn also clears
		// BasicScript's page type.
		Singleton<BCSceneManager>.Instance.onFadeIn  = fadeIn;
		Singleton<BCSceneManager>.Instance.onFadeOut = fadeOut;

		Day7InappManager.PurchaseSucceedEvent += PurchaseSucceedEvent;
		Day7InappManager.RestoreSucceedEvent += RestreSuccess;

		SA.Common.Pattern.Singleton<CouponManager>.Instance.OnReward  += CouponReward;
		SA.Common.Pattern.Singleton<CouponManager>.Instance.OnFailed += OnCouponFailed;

		Day7ADLib.InitAdComplete += initAdComplete;

		if( mFreeVersion == false)
		{
			for(int i = 0 ; i < 4 ; ++i )
			{
				Prefs.SetBool(string.Format("{0}_inapp" ,i) , true);
			}
		}
		else
		{
			Singleton<AppsFlyerManager>.Instance.Init();
		}


		SystemLanguage language = Application.systemLanguage;

		switch(language)
		{
		case SystemLanguage.Korean:

			LANGUAGE_TYPE_TEXT = "KR";
			LANGUAGE_TYPE = 0;

			break;
		default:

			LANGUAGE_TYPE_TEXT = "EN";
			LANGUAGE_TYPE = 1;
			break;


		}

		Localization.language = LANGUAGE_TYPE_TEXT;

		// Same as downloadComplete += AssetBundleComplete: adds the handler without dropping
		// existing ones.
		AssetBundleManager.Instance.downloadComplete = (AssetBundleManager.OnDownLoadNotification)System.Delegate.Combine(AssetBundleManager.Instance.downloadComplete, new AssetBundleManager.OnDownLoadNotification(AssetBundleComplete));

		// Android-style jar:file URL into the package's assets folder.
		string mUrl = string.Format("jar:file://{0}!/assets/AOS/bgm_sound",Application.dataPath);

		AssetBundleManager.Instance.assetBundleRequest(mUrl,0);
	}

	/// <summary>
	/// Type 0 reads the normal list, any other value the event list. A non-empty Prefs string
	/// rebuilds the cached dictionary on every call; a missing or empty one returns the in-memory
	/// dictionary unchanged.
	/// </summary>
	public Dictionary<int, Dictionary<int, bool>> GetStoryList( int type )
	{
		if(type == 0)
		{
			string model = Prefs.GetString("story_list",null);

			if(!string.IsNullOrEmpty(model))
			{
				mListStory = StoryListFromString(model);
			}

			return mListStory;
		}
		else
		{
			string model = Prefs.GetString("story_list_event",null);

			if(!string.IsNullOrEmpty(model))
			{
				mListStoryEvent = StoryListFromString(model);
			}

			return mListStoryEvent;
		}


	}

	/// <summary>
	/// Sets the story's read flag under charNum, creating the inner dictionary on first use, then
	/// rewrites the whole list to Prefs; marking the same story again changes nothing.
	/// </summary>
	public void StoryListCheck(int charNum, int index, int tpye)
	{


		if(tpye == 0)
		{
			if(mListStory.ContainsKey(charNum))
			{
				Dictionary<int, bool> ObData = mListStory[charNum];

				if(ObData.ContainsKey(index))
				{
					ObData[index] = true;
				}
				else
				{
					ObData.Add(index , true);
				}
			}
			else
			{
				Dictionary<int, bool> ObData = new Dictionary<int, bool>();
				ObData.Add(index , true);
				mListStory.Add(charNum , ObData);
			}

			Prefs.SetString("story_list", StoryListToString(mListStory));
		}
		else
		{
			if(mListStoryEvent.ContainsKey(charNum))
			{
				Dictionary<int, bool> ObData = mListStoryEvent[charNum];

				if(ObData.ContainsKey(index))
				{
					ObData[index] = true;
				}
				else
				{
					ObData.Add(index , true);
				}
			}
			else
			{
				Dictionary<int, bool> ObData = new Dictionary<int, bool>();
				ObData.Add(index , true);
				mListStoryEvent.Add(charNum , ObData);
			}

			Prefs.SetString("story_list_event", StoryListToString(mListStoryEvent));
		}


	}

	/// <summary>
	/// Flattens to "char,story,flag" triples joined by ';'; e.g. {2:{0:true,3:true}} gives
	/// "2,0,1;2,3,1". An empty list gives "", which GetStoryList treats as no saved data.
	/// </summary>
	static string StoryListToString(Dictionary<int, Dictionary<int, bool>> list)
	{
		StringBuilder builder = new StringBuilder();

		foreach(KeyValuePair<int, Dictionary<int, bool>> character in list)
		{
			foreach(KeyValuePair<int, bool> story in character.Value)
			{
				if(builder.Length > 0)
				{
					builder.Append(';');
				}
				builder.AppendFormat("{0},{1},{2}", character.Key, story.Key, story.Value ? 1 : 0);
			}
		}

		return builder.ToString();
	}

	/// <summary>
	/// Reverses StoryListToString: entries without exactly three parts or with non-integer first
	/// two parts are skipped. A later duplicate overwrites an earlier one, and any flag other than
	/// "1" reads as false.
	/// </summary>
	static Dictionary<int, Dictionary<int, bool>> StoryListFromString(string text)
	{
		Dictionary<int, Dictionary<int, bool>> list = new Dictionary<int, Dictionary<int, bool>>();

		foreach(string entry in text.Split(';'))
		{
			string[] parts = entry.Split(',');
			int charNum;
			int index;

			if(parts.Length != 3 || !int.TryParse(parts[0], out charNum) || !int.TryParse(parts[1], out index))
			{
				continue;
			}

			if(!list.ContainsKey(charNum))
			{
				list.Add(charNum, new Dictionary<int, bool>());
			}

			list[charNum][index] = parts[2] == "1";
		}

		return list;
	}

	/// <summary>
	/// Both this and initAdComplete push the logo scene, ignoring their result flag.
	/// </summary>
	public void AssetBundleComplete(bool result)
	{
		Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_LOGO ,true ,null);
	}

	public void initAdComplete( bool success)
	{
		Singleton<BCSceneManager>.Instance.pushScene(Strings.SCENE_LOGO ,true ,null);
	}

	/// <summary>
	/// Prefixes a key with the stored userId so entries stay per user; e.g. userId "u7" and
	/// "letter" give "u7letter".
	/// </summary>
	public string OnStringBuilder(string text_1 ,string text_2 = null)
	{
		StringBuilder st_1 = new StringBuilder();

		if(text_2 != null)
		{
			st_1.AppendFormat("{0}{1}{2}", Prefs.GetString("userId",string.Empty) , text_1 , text_2);
		}
		else
		{
			st_1.AppendFormat("{0}{1}", Prefs.GetString("userId",string.Empty) , text_1);

		}
		return st_1.ToString();
	}

	/// <summary>
	/// Activates the overlay before tweening it opaque and waits the full 0.4 s so the scene swap
	/// happens behind it; fadeOut deactivates only after fading out.
	/// </summary>
	IEnumerator fadeIn()
	{
		Singleton<BasicScript>.Instance.setPageType(null);

		mFadeInOut.SetActive(true);
		TweenAlpha.Begin(mFadeInOut, FADE_DURATION, 1);
		yield return new WaitForSeconds(FADE_DURATION);
	}
	
	IEnumerator fadeOut()
	{
		TweenAlpha.Begin(mFadeInOut, FADE_DURATION, 0);
		yield return new WaitForSeconds(FADE_DURATION);
		mFadeInOut.SetActive(false);
	}

	/// <summary>
	/// Clears open popups, stores the callback, and builds the notice popup; type 0 shows one
	/// button, other values add a close button. Confirming calls showCallBackPopup, which runs the
	/// stored callback.
	/// </summary>
	public void popupOn_Basic(string _ment , int type = 0, CALLBACK _popupCallBack = null )
	{
		popupOff();
		popupCallBack = _popupCallBack;

		GameObject ob_popup_on = (GameObject)Instantiate(prefab_notice_popup);

		ob_popup_on.transform.GetComponent<Basic_popup_script>().popupType(type);
		ob_popup_on.transform.GetComponent<Basic_popup_script>().popupMent(_ment);
		ob_popup_on.transform.GetComponent<Basic_popup_script>().showPopup(showCallBackPopup);
		popupSetting(ob_popup_on);
	}

	public void showCallBackPopup()
	{
		if(popupCallBack != null)
			popupCallBack();
	}
	
	public GameObject popupOn(GameObject prefab_popup , bool popupAni = true)
	{
		popupOff();

		GameObject ob_popup_on = (GameObject) Instantiate(prefab_popup);
		
		popupSetting(ob_popup_on , popupAni);

		return ob_popup_on;
	}
	
	/// <summary>
	/// Parents the popup under the shared layer at y=70 and scale 1; the scale-up tween plays only
	/// when popupAni is true and the root has no UI2DSprite.
	/// </summary>
	public void popupSetting(GameObject _popup , bool popupAni = true)
	{
		_popup.transform.parent = ob_popup.transform;
		_popup.transform.localPosition = new Vector3(0,70,0);
		_popup.transform.localScale = new Vector3(1,1,1);

		ob_popup.SetActive(true);
		_popup.SetActive(true);

		if(_popup.transform.GetComponent<UI2DSprite>() == null)
		{
			if( popupAni == true)
				Singleton<TweenScript>.Instance.setTweenScaleUp(_popup , 0 , FADE_DURATION);
		}

	}
	
	/// <summary>
	/// Destroy is deferred to the end of the frame, so childCount stays fixed while this loop walks
	/// the children.
	/// </summary>
	public void popupOff()

	{
		for(int i =0;i< ob_popup.transform.childCount;i++)
		{
			GameObject ob = ob_popup.transform.GetChild(i).gameObject;

			Destroy(ob);
		}

		ob_popup.SetActive(false);
	}

	/// <summary>
	/// Volume 0 skips playback; a track already playing is left running rather than restarted.
	/// </summary>
	public void playBgm(string bgmName)
	{
		float volume = Prefs.GetFloat("bgm_volume" , 1);

		if( volume != 0 )
		{
			if( AudioController.IsPlaying(bgmName) == false )
			{
				AudioController.StopMusic();

				setAudioClip("Bgm", bgmName);
				AudioController.PlayMusic(bgmName, 1.0f, 0.0f, 0.0f);
				SoundVolume("Bgm" ,volume);
			}
		}
	}
	
	/// <summary>
	/// Only the last effect is tracked and stopped before the next starts. With dateFlag, start and
	/// stop times are set on the first sub-item after Play.
	/// </summary>
	public void playEffect(string effectName, bool dateFlag = false, float startTime = 0.0f, float endTime = 0.0f)
	{	
		float volume = Prefs.GetFloat("effect_volume",1);

		if( volume != 0)
		{
			if( string.Empty.Equals(mEffectName) == false)
			{
				AudioController.Stop(mEffectName);
			}

			mEffectName = effectName;

			setAudioClip("Effect", effectName);
			
			AudioController.Play(effectName);

			SoundVolume("Effect" ,volume);

			if(dateFlag == true) {
				AudioController.GetAudioItem(effectName).subItems[0].ClipStartTime = (float) startTime;
				AudioController.GetAudioItem(effectName).subItems[0].ClipStopTime = (float) endTime;
			}
		}
	}
	
	/// <summary>
	/// Loads the clip from the asset bundle and adds it to the category once, matched by name; a
	/// category with no items always gets it added.
	/// </summary>
	public void setAudioClip(string categoryName, string audioClipName) {
		AudioClip audioClip = Singleton<AssetBundleManager>.Instance.getObject( audioClipName ,typeof(AudioClip)) as AudioClip;
		AudioCategory category = AudioController.GetCategory(categoryName);

		if(category.AudioItems == null) 
		{
			addAudioClip(audioClip, category);
		}
		else{
			if(findSoundName(category, audioClipName) == false) {
				addAudioClip(audioClip, category);
			}
		}
	}

	bool findSoundName(AudioCategory category, string audioClipName) {
		for(int i = 0; i < category.AudioItems.Length; ++i) 
		{
			if(category.AudioItems[i].Name.Equals(audioClipName)) 
			{
				return true;
			}
			
		}
		return false;
	}

	/// <summary>
	/// Builds a one-sub-item AudioItem named after the clip; Bgm items loop, and clips named with
	/// "_date" get a 0.01 s fade-out.
	/// </summary>
	void addAudioClip( AudioClip audioClip, AudioCategory category) {
		AudioItem item = new AudioItem();
		item.Name = audioClip.name;

		if( "Bgm".Equals( category.Name ) == true)
		{
			item.Loop = AudioItem.LoopMode.LoopSubitem;
		}

		item.subItems = new AudioSubItem[1];
		AudioSubItem subItem = new AudioSubItem();
		subItem.Clip = audioClip;

		if( audioClip.name.Contains( "_date" ) == true)
		{
			subItem.FadeOut = 0.01f;
		}


		item.subItems[0] = subItem;
		
		AudioController.AddToCategory(category, item);
	}
	
	public void SoundVolume(string name , float volume)
	{	
		AudioController.SetCategoryVolume(name , volume);
	}

	public void bgmStop()
	{
		AudioController.StopMusic();
	}

	/// <summary>
	/// Null shows empty text. Alpha snaps to 0, then fades in over 0.6 s; TostMessageClose fades it
	/// out after 3 s and hides it 0.7 s later.
	/// </summary>
	public void TostMessage(string messege = null)
	{
		GameObject label = sp_tost_box.transform.Find("Label").gameObject;

		if( messege != null)
		{
			label.GetComponent<UILabel>().text = messege;
		}
		else
		{
			label.GetComponent<UILabel>().text = string.Empty;
		}

		Singleton<TweenScript>.Instance.setTweenAlpha(sp_tost_box , 0,0,0,0);

		sp_tost_box.SetActive(true);

		Singleton<TweenScript>.Instance.setTweenAlpha(sp_tost_box , 0 , 0.6f,0,1);

		StartCoroutine(TostMessageClose());
	}

	IEnumerator  TostMessageClose() 
	{
		yield return new WaitForSeconds(3.0f);

		Singleton<TweenScript>.Instance.setTweenAlpha(sp_tost_box , 0 , 0.6f,1,0);

		yield return new WaitForSeconds (0.7f);
		
		sp_tost_box.SetActive(false);
	}

	/// <summary>
	/// mCharacter is not used here; only the product key is sent.
	/// </summary>
	public void InAppPurchase( string inAppKey, int mCharacter)
	{
		SetInApp( true );

		Singleton<Day7InappManager>.Instance.InappPurchase(inAppKey);
	}

	public void PurchaseSucceedEvent(Day7InappManager.Product _product)
	{
		InAppReseult(_product.product_cost, _product.product_id);
	}


	public void RestreSuccess(int product_cost, string _productId)
	{
		InAppReseult(product_cost, _productId);
	}

	/// <summary>
	/// Matches ids by substring. The all-package key unlocks slots 0–7. Otherwise the first slot
	/// whose key appears in the id is unlocked. Attribution is recorded only in the free build. If
	/// a purchase was started and a story reading screen exists, popups close, the story list
	/// refreshes and a success message shows.
	/// </summary>
	public void InAppReseult(int product_cost, string _productId)
	{
		if(_productId.Contains(Strings.INAPP_ALL_PACKAGE_KEY))
		{
			for(int i = 0 ; i < 8 ; ++ i)
			{
				Prefs.SetBool(string.Format("{0}_inapp" ,i) , true);
			}
			if(mFreeVersion){
				Singleton<AppsFlyerManager>.Instance.Record_Purchase(product_cost, _productId);
			}
		}
		else
		{
			for(int i = 0 ; i < 8 ; ++ i)
			{
				if( Singleton<Main_script>.Instance.GetFreeVersion() )
				{
					if(_productId.Contains(Strings.INAPP_PACKAGE_KEY_FREE[i]))
					{
						Prefs.SetBool(string.Format("{0}_inapp" ,i) , true);
						if(mFreeVersion){
							Singleton<AppsFlyerManager>.Instance.Record_Purchase(product_cost, _productId);
						}
						break;
					}
				}
				else
				{
					if(_productId.Contains(Strings.INAPP_PACKAGE_KEY_PRI[i]))
					{
						Prefs.SetBool(string.Format("{0}_inapp" ,i) , true);
						break;
					}
				}
			}
		}

		if(GetInApp())
		{
			if(Singleton<StoryReading_script>.Instance != null )
			{
				Singleton<Main_script>.Instance.popupOff();

				Singleton<StoryReading_script>.Instance.StoryListReset();

				popupOn_Basic(Localization.Get("Text_23_1"),0, null);
			}
		}
	}

	public void OnCouponPopup()
	{
		popupOn(prefab_coupon_popup, true);
	}


	public void CouponReward(CouponServerData.Reward[] reward)
	{
		if(reward.Length > 0){

			// compIdx 8 unlocks all slots 0–7; otherwise the loop breaks after one pass, so only
			// the first reward is unlocked and announced.
			if(reward[0].compIdx == 8)
			{
				for(int key = 0; key < 8; ++key)
				{
					Prefs.SetBool(string.Format("{0}_inapp" ,key) , true);
				}
				popupOn_Basic(Localization.Get("Text_23_1"),0, null);

				return;
			}

			for (int i = 0; i < reward.Length; ++i) {
				int dayNum = reward[i].compIdx;
				Prefs.SetBool(string.Format ("{0}_inapp", dayNum), true);
				string text = string.Format("character_name_{0}",dayNum);
				string message = string.Format("{0}\n{1}",Localization.Get(text),Localization.Get("Text_23_1"));
				popupOn_Basic (message, 0, null); 
				break;
			}
		}
	}

	public void OnCouponFailed(string code, string ment)
	{
		// Confirming the failure message reopens the coupon entry popup so the user can retry.
		popupOn_Basic(ment,0,OnCouponPopup);
	}



}
