/*
 * Drives the popup flows: each test boots to a scene, acts through named clicks and typing via Do
 * or by calling the Main_script, Day7InappManager and StoryReading_script objects directly, then
 * checks the open popup list, label texts and saved prefs. Direct calls are followed by
 * Engine.Step before asserting, while Do actions are asserted at once. Unlocks are read back as
 * per-character "N_inapp" bools, with N running from 0 to 7.
 */
using UnityEngine;
using Xunit;

public class PopupTests : GameTest
{
	[Fact]
	public void Coupon_AnEmptyCodeSendsNothingARefusalShowsWhyAndReopensThePopup()
	{
		StartAtIntro();
		Do("click btn_coupon");
		// With Input_coupon still empty, confirming must leave the coupon popup as the only popup,
		// and no refusal text is checked.
		Do("click btn_iden");
		Assert.Equal(new[] { "prefab_coupon_popup(Clone)" }, Popups);

		Do("type Input_coupon SPRING");
		Do("click btn_iden");
		Assert.Equal("The coupon server cannot be reached.", Text("Label_ment"));
		// Confirming the refusal message brings the coupon popup back as the only popup, so the
		// user can try another code.
		Do("click btn_iden");
		Assert.Equal(new[] { "prefab_coupon_popup(Clone)" }, Popups);
	}

	[Fact]
	public void Coupon_ARewardUnlocksItsCharacterOrEveryOne()
	{
		StartAtIntro();
		// compIdx 2 sets only "2_inapp", and the message starts with that character's name and a
		// newline.
		Main_script.Instance.CouponReward(new[] { new CouponServerData.Reward { compIdx = 2 } });
		Engine.Step();

		Assert.True(Prefs.GetBool("2_inapp", false));
		Assert.False(Prefs.GetBool("0_inapp", false));
		Assert.Equal("Laika\nThe story is unlocked.", Text("Label_ment"));

		// compIdx 8 lies outside the keys 0 to 7 that the loop checks, yet it sets all eight, and
		// the message drops the name line.
		Main_script.Instance.CouponReward(new[] { new CouponServerData.Reward { compIdx = 8 } });
		Engine.Step();
		for(int i = 0; i < 8; i++)
		{
			Assert.True(Prefs.GetBool(i + "_inapp", false));
		}
		Assert.Equal("The story is unlocked.", Text("Label_ment"));
	}

	[Fact]
	public void InApp_ThePopupOffersThePackageTheStoreAnswersUnpaidAndAPurchaseUnlocksTheList()
	{
		Open(Strings.SCENE_STORY_READING);
		// Row 4's lock belongs to character 0 here: the Pen purchase below sets "0_inapp" and
		// removes this row's lock.
		Do("click Grid_list/4/sp_lock");

		Assert.NotNull(Find("AllPackagePopup"));
		Assert.Equal("StoryPackage_b1", Find("StoryPopup").GetComponent<UISprite>().spriteName);
		Assert.Equal("StoryPackage_b1_EN", Find("StoryPackageTitle").GetComponent<UISprite>().spriteName);
		Assert.Equal("Unlock all of Pen's stories.", Text("StoryPopup/Label_ment"));
		// Buying only opens the in-app popup; nothing is unlocked until a purchase result arrives,
		// hence "0_inapp" is still false.
		Do("click btn_buy_story");
		Assert.False(Prefs.GetBool("0_inapp", false));
		Assert.Equal(new[] { "prefab_inapp_popup(Clone)" }, Popups);

		// A succeeded purchase of "satan2_pen_f" sets only "0_inapp", removes row 4's lock sprite
		// and enables its story button.
		Day7InappManager.Instance.PurchaseSucceed(new Day7InappManager.Product { product_cost = 1200, product_id = "satan2_pen_f" });
		Engine.Step();
		Assert.True(Prefs.GetBool("0_inapp", false));
		Assert.False(Prefs.GetBool("1_inapp", false));
		Assert.Null(Find("Grid_list/4/sp_lock"));
		Assert.True(Enabled("Grid_list/4/btn_story"));
		Assert.Equal("The story is unlocked.", Text("Label_ment"));
	}

	[Fact]
	public void InApp_TheAllPackageUnlocksEveryCharacterAndOnePackageHidesTheAllOffer()
	{
		Open(Strings.SCENE_STORY_READING);
		// Restoring "satan2_all_f" sets all eight keys and leaves no popup open.
		Day7InappManager.Instance.RestoreSucceed(9900, "satan2_all_f");
		Engine.Step();
		for(int i = 0; i < 8; i++)
		{
			Assert.True(Prefs.GetBool(i + "_inapp", false));
		}
		Assert.Empty(Popups);

		// With 0 and 1 locked again but 2 to 7 still owned, the popup for character 1 must hide
		// the all-package offer and place StoryPopup at (0, 150, 0).
		Prefs.SetBool("0_inapp", false);
		Prefs.SetBool("1_inapp", false);
		Find("StoryReading").GetComponent<StoryReading_script>().InAppPopup(1);
		Engine.Step();
		Assert.Null(Find("AllPackagePopup"));
		Assert.Equal(new Vector3(0, 150, 0), Find("StoryPopup").transform.localPosition);
	}

	[Fact]
	public void Notice_ShowsTwoButtonsAndOnlyConfirmRunsTheCallback()
	{
		StartAtIntro();
		int calls = 0;
		// Type 1 shows two buttons; closing must not run the callback, so calls stays 0.
		Main_script.Instance.popupOn_Basic("Leave?", 1, () => calls++);
		Engine.Step();
		Assert.Equal("Leave?", Text("Label_ment"));
		Do("click btn_close");
		Assert.Empty(Popups);
		Assert.Equal(0, calls);

		// Reopened without a step, confirming runs the callback exactly once.
		Main_script.Instance.popupOn_Basic("Leave?", 1, () => calls++);
		Do("click btn_iden");
		Assert.Equal(1, calls);
	}

	[Fact]
	public void PopupOff_RemovesEveryPopup()
	{
		StartAtIntro();
		// popupSetting takes already instantiated objects, so two calls stack two popups.
		Main_script.Instance.popupSetting((GameObject)Object.Instantiate(Scenes.NoticePopup));
		Main_script.Instance.popupSetting((GameObject)Object.Instantiate(Scenes.CouponPopup));
		Engine.Step();
		Assert.Equal(2, Popups.Count);

		// popupOff removes both and also deactivates the ob_popup holder.
		Main_script.Instance.popupOff();
		Engine.Step();
		Assert.Empty(Popups);
		Assert.False(Main_script.Instance.ob_popup.activeSelf);
	}

	[Fact]
	public void Back_ClosesAnOpenPopupThenPopsTheScene()
	{
		Open(Strings.SCENE_ALBUM);
		Main_script.Instance.popupOn(Scenes.SetPopup);
		// The first back only closes the popup and the scene stays Album; the second back pops to
		// Intro.
		Do("click first_bar/btn_back");
		Assert.Empty(Popups);
		Assert.Equal(Strings.SCENE_ALBUM, TopScene);

		Do("click first_bar/btn_back");
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
		Assert.NotNull(Find("btn_start"));
	}

	[Fact]
	public void Back_LeavesTheNamePopupOpenAndHomePopsToTheFirstScene()
	{
		Open(Strings.SCENE_ALBUM);
		// Letter is pushed on top of Album, and back with the name popup open must keep that
		// popup.
		BCSceneManager.Instance.pushSceneForAdd(Strings.SCENE_LETTER);
		Main_script.Instance.popupOn(Scenes.NamePopup);
		Do("click first_bar/btn_back");
		Assert.Equal(new[] { "prefab_name_popup(Clone)" }, Popups);
		Main_script.Instance.popupOff();
		Engine.Step();

		// Home pops straight to Intro, leaving one entry in mSceneManager even though Letter was
		// above Album.
		Do("click first_bar/btn_home");
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
		Assert.Single(BCSceneManager.Instance.mSceneManager);
	}

	[Fact]
	public void Toast_ShowsTheMessageThenHidesIt()
	{
		StartAtIntro();
		Main_script.Instance.TostMessage("Saved");
		// The toast still shows at 3.5 s and is gone by 3.8 s, so it is removed between those
		// times.
		Engine.Run(3.5f);

		Assert.Equal("Saved", Text("sp_tost_box/Label"));
		Engine.Run(0.3f);
		Assert.Null(Find("sp_tost_box"));
	}
}
