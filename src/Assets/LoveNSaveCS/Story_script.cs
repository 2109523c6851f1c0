/*
 * Plays one story script as a visual-novel sequence. Start reads the title, type, file path and
 * index that the list entry put in the Intent, loads the rows through jStoryXML, and calls
 * playData for the row at mStoryindex. playData applies one row's background, shake, illustration,
 * choice, name prompt, sound, character and text. It then advances through playNext, either
 * directly or once a tween finishes and calls back animationEnd. The flags btnClick_off,
 * mNextClick_Delay and mAniTouch_OFF gate the next button while transitions run. StoryEnd records
 * letter unlocks and leaves the scene. The class is a Singleton so the name popup can hand the
 * entered name back and resume play.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class Story_script : Singleton<Story_script>
{
	public Camera ob_Camera;

	public GameObject 	ob_bg;
	public GameObject 	ob_character;
	public GameObject 	ob_event_character, sp_event_ch_face;
	public GameObject	ob_choice_box;
	public GameObject 	ob_illust;
	public GameObject 	ob_bg_black;
		
	
	public UILabel label_title;
	public UILabel label_name;
	public UILabel label_mes;
	
	public UIButton btn_next;
	public UIButton btn_illust;
	public UIButton btn_illust_end;

	
	private List<DialogTable> list_story;
	private DialogTable story_data;

	public GameObject ob_talk_Box;
	public GameObject prefab_name_popup;
	public GameObject ob_first_bar;
	
	/// <summary>
	/// While true, onClick_button ignores every tap. It is set during background fades and at story
	/// end, and cleared by animationEnd or playBack.
	/// </summary>
	private bool btnClick_off = false;
	private bool basic_background = true;
	private bool BG_ani = true;
	private bool illust_ani = false;
	public string mUserName = string.Empty;

	
	/// <summary>
	/// Cleared on each next tap and set again 0.1 s after the new text shows, so a quick double tap
	/// cannot jump two lines. mAniTouch_OFF plays the same role for 0.5 s while a character move or
	/// scale tween runs.
	/// </summary>
	private bool mNextClick_Delay = true;
	private bool mAniTouch_OFF = true;
	private bool mSkip_ON;
	private bool mLetterSave;
	private int mLetter_type;
	private bool mCharacterAlpha;
	private float mCharacter_Size_copy;
	
	// 캐릭터 이미지 및 표정이 같을 때 바뀌지 않도록 비교해주는 변수들
	private string mCharacter_copy = string.Empty;
	private string mFace_copy = string.Empty;
	private string mEv_Face_copy = string.Empty;
	
	private string mStoryType;
	private string mStoryFileName;
	/// <summary>
	/// Stays -1 until a choice is made, then holds 0 or 1. playData uses it to filter tagged rows.
	/// </summary>
	private int mChoice_number = -1;
	private int mCharNum;
	private int mStoryNumber;
	/// <summary>
	/// Starts at 1, so row 0 of the loaded list is never played.
	/// </summary>
	private int mStoryindex = 1;
	
	void Start ()
	{
		btn_illust.enabled = false;
		Singleton<Main_script>.Instance.bgmStop();
		label_title.text = Singleton<Intent>.Instance.outputString(Strings.INTENT_STORY_TITLE, "null");
		mStoryType = Singleton<Intent>.Instance.outputString(Strings.INTENT_STORY_TYPE, "null");
		mStoryFileName = Singleton<Intent>.Instance.outputString(Strings.INTENT_STORY_FILE_NAME, "null");
		// mStoryNumber is not used during play; StoryEnd only hands it back through the Intent.
		mStoryNumber = Singleton<Intent>.Instance.outputInt(Strings.INTENT_STORY_INDEX, 0);
		mCharNum = Prefs.GetInt("char_choice", 0);
		Debug.Log("mStoryFileName:"  + mStoryFileName);
		
		mUserName = Prefs.GetString("userName", string.Empty);
		
		list_story = Singleton<jStoryXML>.Instance.loadStory(mStoryFileName);
		
		playData ();
	}
	
	public string GetFileName(string _name)
	{
		// Resource path shared by character, face and illustration sprites; for example "a"
		// becomes "Character/Img/a".
		return string.Format("Character/Img/{0}", _name);
	}
	
	public void onClick_back()
	{
		// Prologue stories return to the intro by replacing the scene; every other type pops back
		// to the story-reading scene.
		if (mStoryType == Strings.STORY_PROLOGUE )
		{
				Singleton<BCSceneManager>.Instance.replaceScene(Strings.SCENE_INTRO, null);
		}
		else
		{
			Singleton<BCSceneManager>.Instance.popSceneForName(Strings.SCENE_STORY_READING, null);
		}
	}

	public void OnClick_illust()
	{
		// Disabling the end button first means later taps do nothing until IllustBtnDelay enables
		// it again.
		btn_illust_end.enabled = false;
		playNext();
	}
	
	public void onClick_button(GameObject button)
	{
		if (btnClick_off)
		{
			return;
		}
	
		if (button.name == "btn_next") 
		{
			// Both gates must be open. The next-click gate closes at once and reopens only after
			// PlayStoryMent shows the next line.
			if (mNextClick_Delay && mAniTouch_OFF)
			{
				mNextClick_Delay = false;
				playNext ();				
			}
		}
		else if (button.name == "btn_illust")
		{
			btn_next.enabled = true;	
			// Brings the name bar and talk box back in with illustAni(1) before moving on from the
			// illustration.
			illustAni(1);
			playNext();
			btn_illust.enabled = false;
		}
	}
	
	public void onClick_choice_button(GameObject _button)
	{
		// Choice buttons end in 1 or 2; subtracting one gives 0 or 1, which playData compares with
		// each row's tag minus one.
		mChoice_number = int.Parse(_button.name.Substring(_button.name.Length - 1, 1))-1;
		
		int character_point = 0;
		
		if (mChoice_number == 0)
		{
			character_point = story_data.select_point_1;
		}
		else if (mChoice_number == 1)
		{
			character_point = story_data.select_point_2;
		}
		
		for (int i = 1; i < 3; i ++)
		{
			UIButton btn_button = ob_choice_box.transform.Find("btn_choice_" + i).GetComponent<UIButton>();
			btn_button.enabled = false;
			// Row i-1 holds button i's end x and y. Button 1 slides from (0,129) to (-569,129) and
			// button 2 from (0,2) to (577,2), each over 0.7 s while fading out over 0.6 s.
			float[ , ] choice_xy = new float[2 , 2] {{-569f, 129f},{577f, 2f}};
		
			Singleton<TweenScript>.Instance.setTweenPosition(btn_button.gameObject, 0.0f, 0.7f, new Vector3(0, choice_xy[i-1, 1], 0), new Vector3(choice_xy[i-1, 0], choice_xy[i-1, 1], 0));
			Singleton<TweenScript>.Instance.setTweenAlpha(btn_button.gameObject, 0.0f, 0.6f, 1, 0);
		}
		
		// choiceAni_End waits 0.7 s, matching the slide, before enabling next and advancing to the
		// following row.
		StartCoroutine(choiceAni_End());
	}
		
	public void playBack(int backNumber = 2)
	{
		mSkip_ON = false;
			btnClick_off = false;
			btn_next.enabled = true;
		// With the default 2 and an index of 10, row 8 plays next. Callers must keep the result
		// inside the list, because playData indexes list_story directly.
		mStoryindex = mStoryindex - backNumber;
		playData ();
	}

	public void playNext()
	{
		btn_next.enabled = true;	

		mStoryindex = ++mStoryindex;
			playData ();
	}
	
	public void playData()
	{
		// Indexing throws if the index passes the last loaded row, so every story must reach a row
		// whose end is 10.
		story_data = list_story[mStoryindex];
		
		// Rows tagged -1 always play. A tagged row plays only when tag minus one equals the
		// choice; for example, tag 2 plays only after choice 1 (the second button). Any other row
		// is skipped by recursing into playNext.
		if (story_data.tag != -1 && story_data.tag - 1 != mChoice_number)
		{
			playNext ();
			return;
		}
		
		if (story_data.end == 10) 
		{
			StoryEnd();
			return;
		}
				
		if (story_data.background.Length != 0 && !mSkip_ON) 
		{
			// The first background of a story is set at once. Later ones fade through ob_bg_black,
			// and the early return hands control to animationEnd.
			if (basic_background || mSkip_ON)
			{
					basic_background = false;
					ob_bg.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(string.Format("BG/{0}", story_data.background));
			}
			else
			{
				// The overlay fades in over 1 s; at full black, animationEnd swaps the image and
				// moves to the next row, so this row's character, text and sound are never
				// applied.
				ob_bg_black.SetActive(true);
				BG_ani = true;
				if (story_data.type == 1)
				{
					Singleton<TweenScript>.Instance.setTweenAlpha(ob_illust, 1f, 0.3f, 1f, 0f);
				}

				TweenAlpha tween = Singleton<TweenScript>.Instance.setTweenAlpha(ob_bg_black, 0.0f, 1f, 0.0f, 1f);
				// The callback is bound by method name, and animationEnd tells its sources apart
				// by the finished object's name.
				EventDelegate eventCheck = Singleton<TweenScript>.Instance.setEventDelegate(ob_bg_black, gameObject.GetComponent<Story_script>(), "animationEnd");
				EventDelegate.Add(tween.onFinished, eventCheck);
				return;
			}
		}
		
		// 카메라 쉐이크
		if (story_data.animation_type == 1 && !mSkip_ON)
		{
			ob_Camera.GetComponent<CameraShake>().enabled = true;
			ob_Camera.GetComponent<CameraShake>().shake = 0.5f;
			ob_Camera.GetComponent<CameraShake>().shakeAmount = 10f;
		}

		// 강제 false
		if (story_data.type == 2)
		{
			mSkip_ON = false;
		}
		
		// 삽화 체크
		if (story_data.illust.Length != 0 && !mSkip_ON) 
		{
			// An illustration row hides the text UI with illustAni(0), disables next and fades the
			// image in over 1.3 s, then returns before the row's sound, character and text.
			// Because illust_ani is true, animationEnd leaves the image shown, so btn_illust or
			// btn_illust_end must advance.
			ob_illust.SetActive (true);
			btn_illust.enabled = true;
			illust_ani = true;
			btn_next.enabled = false;
			
			if (story_data.type == 2)
			{
				mSkip_ON = false;
				btn_illust.enabled = false;
				btn_illust_end.gameObject.SetActive(true);
				btn_illust_end.enabled = false;
				StartCoroutine(IllustBtnDelay());
				Prefs.SetBool(string.Format("illust_{0}", story_data.illust), true);
			}
			
			illustAni(0);
			TweenAlpha tween2 = Singleton<TweenScript>.Instance.setTweenAlpha(ob_illust, 0.0f, 1.3f, 0.0f, 1f);
			EventDelegate eventCheck2 = Singleton<TweenScript>.Instance.setEventDelegate(ob_illust, gameObject.GetComponent<Story_script>(), "animationEnd");
			EventDelegate.Add(tween2.onFinished, eventCheck2);

			ob_illust.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(GetFileName(story_data.illust));
			return;
		}
		
		if (story_data.select_message_1.Length != 0) 
		{
			mSkip_ON = false;
			choicePopup ();
		}
		


		if (story_data.name_popup == 0 && mUserName.Length == 0) 
		{
			namePopup ();
		}

		if (mSkip_ON)
		{
			playNext();
			return;
		}
		
		soundPlay(); //사운드
		
		characterSetting(); //캐릭터 설정
		
		PlayStoryMent();  //텍스트
	}

	public void namePopup()
	{
		StartCoroutine (nameInputPopup ());
	}

	IEnumerator IllustBtnDelay()
	{
		yield return new WaitForSeconds(1.5f);
		btn_illust_end.enabled = true;
	}

	IEnumerator nameInputPopup()
	{
		yield return new WaitForSeconds(0.1f);
		Singleton<Main_script>.Instance.popupOn(prefab_name_popup, true);
	}

	public void soundPlay()
	{
		if (story_data.sound_effect.Length != 0 )
		{
			Singleton<Main_script>.Instance.playEffect(story_data.sound_effect, false, 0f, 0f);
		}
		
		if (story_data.bgm.Length != 0) 
		{
			{
				Singleton<Main_script>.Instance.playBgm(story_data.bgm);
			}
		}
	}
	
	public void characterSetting()
	{
		// Type 1 and 2 rows leave the character as it was.
		if (story_data.type == 1 || story_data.type == 2)
		{
			return;
		}
		
		if (story_data.character.Length == 0)
		{
			// Setting the cache to "null" makes the next non-empty character reload its sprite.
			mCharacter_copy = "null";
			ob_character.SetActive(false);
			return;
		}
			
		GameObject ob_account_face = ob_character.transform.Find("sp_face").gameObject;
			
		string mSt, mFace;
		
		mSt = story_data.character;
		mFace = story_data.face;

		float mCharacter_Position = 0.0f;
		
		
		if (story_data.character_position == -1)
		{
			// A position of -1 falls back to slot 1 of CHARACTER_POSITION.
			mCharacter_Position = Character_Size.CHARACTER_POSITION[1];
		}
		else
		{
			mCharacter_Position = Character_Size.CHARACTER_POSITION[story_data.character_position];
		}
		
		if (story_data.character_position != -1 && ob_character.transform.localScale.x == 0.9f && mCharacter_Position != ob_character.transform.localPosition.x)
		{
			mAniTouch_OFF = false;
            StartCoroutine(touchDelay());
			if (ob_character.GetComponent<TweenAlpha>() != null)
			{
				Destroy(ob_character.GetComponent<TweenAlpha>());
			}
			ob_character.transform.localPosition = new Vector3(mCharacter_Position, Character_Size.CHARACTER_POSITION_Y[0], 0);
		}

        if (mCharacter_copy != mSt)
		{
			ob_character.SetActive(true);
			mCharacter_copy = mSt;
			ob_character.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(GetFileName(mSt));
			// A new sprite is first set to native size and then to 0.9. Clearing
			// mCharacter_Size_copy makes the next scaled row tween again.
			ob_character.transform.GetComponent<UI2DSprite>().MakePixelPerfect();
			ob_character.transform.localScale = new Vector2(0.9f, 0.9f);
			mCharacter_Size_copy = 0;
			ob_character.transform.localPosition = new Vector3(ob_character.transform.localPosition.x, Character_Size.CHARACTER_POSITION_Y[0], 0);
		}

		if (mFace_copy != mFace)
		{
			mFace_copy = mFace;


			ob_account_face.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(GetFileName(mFace));
			ob_account_face.transform.GetComponent<UI2DSprite>().MakePixelPerfect();
			// The third character of the face name must be a digit; it picks the FACE_POSITION
			// row, so 2 uses FACE_POSITION[2,0] and [2,1]. A shorter name or a non-digit there
			// makes the parse throw.
			int faceWord = int.Parse(mFace.Substring(2, 1));
			ob_account_face.transform.localPosition = new Vector2(Character_Size.FACE_POSITION[faceWord, 0], Character_Size.FACE_POSITION[faceWord, 1]);			
		}

		// Sprite names containing "ch" are drawn on the separate event character object, which
		// keeps its own face cache, mEv_Face_copy.
		if (mSt.Contains("ch"))
		{
			ob_character.SetActive(false);
			ob_event_character.SetActive(true);
			ob_event_character.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(GetFileName(mSt));
			if (mEv_Face_copy != mFace)
			{
				mEv_Face_copy = mFace;
				sp_event_ch_face.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(GetFileName(mFace));
				sp_event_ch_face.GetComponent<UI2DSprite>().MakePixelPerfect();
			}
		}
		else
		{
			ob_character.SetActive(true);
			ob_event_character.SetActive(false);
		}
				
		float c2c;
		float c2p;
		float c2z;
		
		
		
		c2c = ob_character.transform.localScale.x;
        c2p = ob_character.transform.localScale.y;
        c2z = ob_character.transform.localScale.z;

        // 스토리 엑셀에서 캐릭터 크기 조절값을 보면 안다.
        if (story_data.character_scale != -1)
        {
            mAniTouch_OFF = false;
            // character_scale indexes CHARACTER_SIZE, CHARACTER_POSITION_Y and SCALE_ANI_DURATION
            // alike. The tween runs only when the size differs from the last one, but taps are
            // held for 0.5 s either way.
            float ff = Character_Size.CHARACTER_SIZE[story_data.character_scale];



            if (ff != mCharacter_Size_copy)
            {
                mCharacter_Size_copy = ff;
                float _b = Character_Size.CHARACTER_POSITION_Y[story_data.character_scale];
                // 캐릭터 크기 변환 시간
                float anidd = Character_Size.SCALE_ANI_DURATION[story_data.character_scale];
                Singleton<TweenScript>.Instance.setTweenScaleCharacter(ob_character, 0.1f, anidd, new Vector3(c2c, c2p, c2z), new Vector3(ff, ff, ff));

                Singleton<TweenScript>.Instance.setTweenPosition(ob_character, 0.1f, anidd, new Vector3(0, _b, 0));
            }
            StartCoroutine(touchDelay());
        }
        else if (c2c != 0.9f)
        {
            // Without a scale on the row, a character left at another size tweens back to 0.9 at
            // its slot over 0.5 s.
            mAniTouch_OFF = false;
            mCharacter_Size_copy = 0;
            float c1x = ob_character.transform.localPosition.x;
            float c1y = ob_character.transform.localPosition.y;

            Singleton<TweenScript>.Instance.setTweenScaleCharacter(ob_character, 0.1f, 0.5f, new Vector3(c2c, c2p, c2z), new Vector3(0.9f, 0.9f, 0.9f));
            Singleton<TweenScript>.Instance.setTweenPosition(ob_character, 0.1f, 0.5f, new Vector3(c1x, c1y, 0), new Vector3(mCharacter_Position, Character_Size.CHARACTER_POSITION_Y[0], 0));

            StartCoroutine(touchDelay());
        }
        
	}
	
	IEnumerator touchDelay()
	{
		yield return new WaitForSeconds(0.5f);
		// Reopens the next button's animation gate after the 0.5 s that character tweens are
		// given.
		mAniTouch_OFF = true;
	}

	public void PlayStoryMent()
	{
		string mName = story_data.name;
		string mMessage = story_data.message;
		
		GameObject 	ob_account_face = ob_character.transform.Find("sp_face").gameObject;
	
		if (mName.Contains ("###"))
		{
			// "###" in a name marks the player speaking. The stored user name is shown, and all
			// four character sprites are dimmed to 86/256 grey.
			mName = mUserName;
			
			// mCharacterAlpha keeps the tint from being reapplied on every player line; the first
			// non-player line restores 255/256.
			if (mCharacterAlpha == false)
			{
				mCharacterAlpha = true;
				ob_character.transform.GetComponent<UI2DSprite>().color = new Color( 86f / 256f, 86f / 256f, 86f / 256f);
				ob_account_face.transform.GetComponent<UI2DSprite>().color = new Color( 86f / 256f, 86f / 256f, 86f / 256f);
				ob_event_character.transform.GetComponent<UI2DSprite>().color = new Color( 86f / 256f, 86f / 256f, 86f / 256f);
				sp_event_ch_face.transform.GetComponent<UI2DSprite>().color = new Color( 86f / 256f, 86f / 256f, 86f / 256f);
			}
		}
		else if (mCharacterAlpha == true)
		{
			mCharacterAlpha = false;
			ob_character.transform.GetComponent<UI2DSprite>().color = new Color( 255f / 256f, 255f / 256f, 255f / 256f);
			ob_account_face.transform.GetComponent<UI2DSprite>().color = new Color( 255f / 256f, 255f / 256f, 255f / 256f);
			ob_event_character.transform.GetComponent<UI2DSprite>().color = new Color( 255f / 256f, 255f / 256f, 255f / 256f);
			sp_event_ch_face.transform.GetComponent<UI2DSprite>().color = new Color( 255f / 256f, 255f / 256f, 255f / 256f);
		}

		if (story_data.message.Contains ("###"))
		{
			// Every "###" in the message is replaced with the player's name.
			mMessage = story_data.message.Replace("###", mUserName);
		}
		
		label_mes.text = mMessage;
		label_name.text = mName;
		
		// The 0.1 s delay reopens the next-click gate that onClick_button closed.
		StartCoroutine (playNextDelay ());
	}
	
	IEnumerator playNextDelay ()
	{
		yield return new WaitForSeconds(0.1f);
		mNextClick_Delay = true;
	}

	public void choicePopup()
	{
		btn_next.enabled = false;
		
		// Expects btn_choice_1 and btn_choice_2 under ob_choice_box, each holding a label named
		// Label_choice_1 or Label_choice_2.
		ob_choice_box.SetActive(true);
		GameObject btn_select_1, btn_select_2;
		btn_select_1 = ob_choice_box.transform.Find("btn_choice_1").gameObject;
		btn_select_2 = ob_choice_box.transform.Find("btn_choice_2").gameObject;
		
		
		Singleton<TweenScript>.Instance.setTweenScaleUp(ob_choice_box, 0f, 0.3f);

		
		UILabel label_select_1, label_select_2;
		label_select_1 = btn_select_1.transform.Find("Label_choice_1").GetComponent<UILabel>();
		label_select_2 = btn_select_2.transform.Find("Label_choice_2").GetComponent<UILabel>();
		
		label_select_1.text = story_data.select_message_1;
		label_select_2.text = story_data.select_message_2;
	}
	

	private IEnumerator choiceAni_End()
	{
		yield return new WaitForSeconds(0.7f);
		btn_next.enabled = true;
		playNext();
	}
	
	public void illustAni(int type)
	{
			// Type 0 hides and type 1 shows; each array row holds the start and end for that type.
			// For type 0 the first bar moves in y from 588 to 702 and the talk box from -390 to
			// -821, both fading from 1 to 0. Type 1 is the exact reverse.
			if (type == 0 )
			{
				btn_next.enabled = false;
			}
			else
			{
				btn_next.enabled = true;
			}
			
			float[,] choice_one = new float[2 , 2]
			{
				{588f, 702f}, 
				{702f, 588f}
			};
		
			float[,] choice_two = new float[2 , 2]
			{
				{-390f, -821f}, 
				{-821f, -390f}
			};
	
			int[,] alpha = new int[2 , 2]
			{
				{1, 0}, 
				{0, 1}
			};
		
			Singleton<TweenScript>.Instance.setTweenPosition(ob_first_bar, 0.0f, 0.9f, new Vector3(0f, choice_one[type,0], 0f), new Vector3(0f, choice_one[type,1], 0f));
			Singleton<TweenScript>.Instance.setTweenPosition(ob_talk_Box, 0.0f, 0.9f, new Vector3(0f, choice_two[type,0], 0f), new Vector3(0f, choice_two[type,1], 0f));
			Singleton<TweenScript>.Instance.setTweenAlpha(ob_first_bar, 0.0f, 0.8f, alpha[type,0], alpha[type,1]);
			Singleton<TweenScript>.Instance.setTweenAlpha(ob_talk_Box, 0.0f, 0.8f, alpha[type,0], alpha[type,1]);
	}
	
	
	
	
	public void animationEnd(GameObject _gameObject)
	{
		// Taps are locked first; each branch that ends a transition unlocks them again.
		btnClick_off = true;
		
		if (_gameObject.name.Equals("ob_choice_box"))
		{
			btnClick_off = false;
			
			ob_choice_box.SetActive (false);
		}
		else if (_gameObject.name.Equals("ob_illust"))
		{
			btnClick_off = false;
			if(illust_ani == false)
			{
				btn_next.isEnabled = true;
				ob_illust.SetActive (false);
			}
			return;
		}
		else if (_gameObject.name.Equals("ob_black"))
		{
			// The overlay calls back twice per background change. The first call, at full black,
			// swaps the image, starts a 1 s fade back and plays the next row. The second, when
			// that fade ends, hides the overlay and unlocks taps.
			if (BG_ani)
			{
				BG_ani = false;
				ob_bg.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>(string.Format("BG/{0}", story_data.background));
				
				TweenAlpha tween = Singleton<TweenScript>.Instance.setTweenAlpha(ob_bg_black, 0.1f, 1f, 1f, 0f);
				EventDelegate eventCheck = Singleton<TweenScript>.Instance.setEventDelegate(ob_bg_black, gameObject.GetComponent<Story_script>(), "animationEnd");
				EventDelegate.Add(tween.onFinished, eventCheck);
			}
			else
			{
				btnClick_off = false;
				ob_bg_black.SetActive (false);
				return;
			}
		}
		playNext();
	}
	
	
	
	public void StoryEnd()
	{
		btnClick_off = true;
		btn_next.enabled = false;
		
		// A letter unlocks once per character and letter type, and only on pageType 2 rows whose
		// LetterOpen key is still unset. That type is also stored as the character's latest letter
		// number.
		if (story_data.pageType == 2
			&& !Prefs.GetBool(string.Format("LetterOpen{0}_{1}", mCharNum, story_data.letter_type), false))
		{
			Prefs.SetInt(string.Format("{0}_letter_num", mCharNum), story_data.letter_type);
			Prefs.SetBool(string.Format("LetterOpen{0}_{1}", mCharNum, story_data.letter_type), true);	
		}
		
		// The prologue sets the "prologue" flag and replaces the scene with the album. Other
		// stories pass mStoryNumber back through the Intent and pop to the reading scene.
		if (mStoryType == Strings.STORY_PROLOGUE)
		{
			Prefs.SetBool("prologue", true);
			Singleton<BCSceneManager>.Instance.replaceScene(Strings.SCENE_ALBUM, null);
		}
		else
		{
			Singleton<Intent>.Instance.inputInt(Strings.INTENT_STORY_INDEX, mStoryNumber);
			Singleton<BCSceneManager>.Instance.popSceneForName(Strings.SCENE_STORY_READING, null);
		}
		Debug.Log("스토리 종료");
	}






}
