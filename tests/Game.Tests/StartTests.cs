/*
 * Covers startup and the first screens: Shell.Start picks the language from the UI culture, loads
 * the sound bundle and pushes Logo. Logo gives way to Permission on a first run, and there a
 * checkbox gates Start, which saves "permisstion_check" and opens Intro. The last tests use the
 * Intro screen and its settings popup, whose sliders and End button write prefs.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void Boot_SetsTheLanguageFetchesTheSoundsAndPushesTheLogo()
	{
		Shell.Start();

		Assert.Equal("EN", Localization.language);
		Assert.Equal("Prologue", Localization.Get("Text_27"));
		Assert.NotNull(AssetBundleManager.Instance.getObject("1home", typeof(AudioClip)));
		Assert.Equal(Strings.SCENE_LOGO, TopScene);
	}

	[Fact]
	public void Permission_OnAKoreanMachine_ShowsTheKoreanLabel()
	{
		// Only Start and the 3 s run sit inside the try, because the language is chosen while they
		// run; the finally restores the culture so later tests get the original one even if these
		// throw.
		CultureInfo culture = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo("ko-KR");
		try
		{
			Shell.Start();
			Engine.Run(3f);
		}
		finally
		{
			CultureInfo.CurrentUICulture = culture;
		}

		Assert.Equal("KR", Localization.language);
		Assert.Equal(Strings.SCENE_PERMISSION, TopScene);
		Assert.NotNull(Find("Label_KR"));
		Assert.Null(Find("Label_EN"));
	}

	[Fact]
	public void Logo_PlaysThenOpensPermissionOnTheFirstRun()
	{
		Shell.Start();

		Assert.True(Find("sp_logo").GetComponent<Animation>().IsPlaying("LogoAni"));
		// Logo is still on top at 1.5 s and Permission at 2.5 s, so the switch falls between them.
		Engine.Run(1.5f);
		Assert.Equal(Strings.SCENE_LOGO, TopScene);
		Engine.Run(1f);
		Assert.Equal(Strings.SCENE_PERMISSION, TopScene);
	}

	[Fact]
	public void Permission_TheCheckEnablesStartWhichSavesAndOpensTheIntro()
	{
		Shell.Start();
		// 2.5 s is enough to reach Permission, as the Logo test shows.
		Engine.Run(2.5f);

		// Start does nothing before the box is checked.
		Do("click btn_Start");
		Assert.Equal(Strings.SCENE_PERMISSION, TopScene);
		Do("click btn_Check");
		Assert.Equal("Access_popup_check_on", Find("btn_Check").GetComponent<UISprite>().spriteName);
		Assert.Equal("Access_popup_btn_on", Find("btn_Start").GetComponent<UISprite>().spriteName);
		Do("click btn_Start");

		Assert.True(Prefs.GetBool("permisstion_check", false));
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
	}

	[Fact]
	public void Permission_ASecondCheckDisablesStartAgain()
	{
		Shell.Start();
		Engine.Run(2.5f);

		Do("click btn_Check");
		// A second click unchecks the box and disables Start again.
		Do("click btn_Check");

		Assert.False(Enabled("btn_Start"));
		Assert.Equal("Access_popup_check_off", Find("btn_Check").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void Intro_PlaysHomeShowsCouponAndStartsThePrologue()
	{
		StartAtIntro();

		Assert.True(AudioController.IsPlaying("1home"));
		Assert.NotNull(Find("btn_coupon"));
		Do("click btn_set");
		Assert.Equal(new[] { "prefab_set_popup(Clone)" }, Popups);
		Do("click btn_coupon");
		Assert.Equal(new[] { "prefab_coupon_popup(Clone)" }, Popups);
		Do("click btn_start");

		Assert.Equal(Strings.SCENE_STORY, TopScene);
		Assert.Equal("Prologue", Text("Label_title"));
		Assert.Equal("I woke up in a castle I had never seen.", Text("Label_mes"));
	}

	[Fact]
	public void Intro_OnceThePrologueWasRead_StartOpensTheAlbum()
	{
		// With "prologue" already set, Start skips the story and opens Album.
		Prefs.SetBool("prologue", true);
		StartAtIntro();

		Do("click btn_start");

		Assert.Equal(Strings.SCENE_ALBUM, TopScene);
	}

	[Fact]
	public void Settings_SlidersSaveTheVolumesAndEndQuitsSavingProgress()
	{
		Prefs.SetFloat("bgm_volume", 0.3f);
		StartAtIntro();
		Do("click btn_set");

		// The saved 0.3 is read back into the slider when the popup opens.
		Assert.Equal(0.3f, Find("ProgressBar_bgm").GetComponent<UISlider>().value);
		Assert.Null(Find("btn_restore"));
		Do("slide ProgressBar_bgm 0.6");
		Do("slide ProgressBar_effect 0.2");
		Assert.Equal(0.6f, Prefs.GetFloat("bgm_volume", 0));
		Assert.Equal(0.6f, AudioController.GetCategory("Bgm").volume);
		Assert.Equal(0.2f, Prefs.GetFloat("effect_volume", 0));
		set_popup popup = Find("prefab_set_popup(Clone)").GetComponent<set_popup>();
		// btn_restore cannot be found by name, so restore is driven through the popup's own field;
		// afterwards GetInApp reports true while "0_inapp" stays unset.
		popup.onClick_button(popup.btn_restore);
		Assert.True(Main_script.Instance.GetInApp());
		Assert.False(Prefs.GetBool("0_inapp", false));
		Do("click btn_x");
		Assert.Empty(Popups);

		// Deleting the prefs file first shows that End writes it again: it must hold "bgm_volume"
		// after the quit request.
		File.Delete(System.Environment.GetEnvironmentVariable("UNITY_PREFS_PATH"));
		Do("click btn_set");
		Do("click btn_end");
		Assert.True(Engine.quitRequested);
		Assert.Contains("bgm_volume", File.ReadAllText(System.Environment.GetEnvironmentVariable("UNITY_PREFS_PATH")));
	}

	[Fact]
	public void Settings_MutedMusicIsNotStarted()
	{
		// A saved music volume of zero keeps "1home" from starting on Intro.
		Prefs.SetFloat("bgm_volume", 0f);
		StartAtIntro();

		Assert.False(AudioController.IsPlaying("1home"));
	}
}
