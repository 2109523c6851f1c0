/*
 * Plays story scenes click by click and checks the dialogue text, sprite names, sounds, character
 * position, scale and colour, camera shake and saved flags. The prologue is reached through Intro,
 * since "prologue" is unset; episodes and events are opened from the story reading list. The tests
 * also cover back navigation out of a story and the name popup.
 */
using UnityEngine;
using Xunit;

public class StoryTests : GameTest
{
	/// <summary>
	/// A null userName leaves no saved name, so the name popup appears on the second line; a given
	/// name skips it.
	/// </summary>
	static void StartPrologue(string userName = null)
	{
		if(userName != null)
		{
			Prefs.SetString("userName", userName);
		}
		StartAtIntro();
		Do("click btn_start");
	}

	[Fact]
	public void Story_PlaysThePrologueToTheAlbum()
	{
		StartPrologue();
		Assert.Equal("castle", Image("ob_bg"));
		Assert.True(AudioController.IsPlaying("2castle"));
		Do("click btn_next");
		// The typed name is put into the next line's text.
		Do("type Input_name Alice");
		Do("click btn_iden");
		Assert.Equal("So your name is Alice.", Text("Label_mes"));
		Assert.Equal("c_0_0", Image("ob_character"));
		Assert.Equal("c_0_1", Image("ob_character/sp_face"));
		// Character 0's face is placed at FACE_POSITION[0, 0] and [0, 1].
		Assert.Equal(new Vector3(Character_Size.FACE_POSITION[0, 0], Character_Size.FACE_POSITION[0, 1]), Find("sp_face").transform.localPosition);

		Do("click btn_next");
		Assert.Equal("Alice", Text("Label_name"));
		Do("click btn_next");
		// A choice line disables btn_next until one answer is clicked.
		Assert.False(Enabled("btn_next"));
		Assert.Equal("I want to go home.", Text("Label_choice_2"));
		Do("click btn_choice_2");
		Assert.Equal("There is no way home, Alice.", Text("Label_mes"));

		// The black cover shows at once, but the background stays castle until 0.5 s later, when
		// the room line and the door sound begin.
		Do("click btn_next");
		Assert.NotNull(Find("ob_black"));
		Assert.Equal("castle", Image("ob_bg"));
		Do("wait 0.5");
		Assert.Equal("room", Image("ob_bg"));
		Assert.Equal("This is your room now.", Text("Label_mes"));
		Assert.True(AudioController.IsPlaying("se_door"));
		// After each 0.7 s tween the scale goes to CHARACTER_SIZE[1], then 0.9, then back,
		// compared to three decimals.
		Engine.Run(0.7f);
		Assert.Equal(Character_Size.CHARACTER_SIZE[1], Find("ob_character").transform.localScale.x, 3);
		Assert.Null(Find("ob_black"));
		Do("click btn_next");
		Engine.Run(0.7f);
		Assert.Equal(0.9f, Find("ob_character").transform.localScale.x, 3);
		Do("click btn_next");
		Engine.Run(0.7f);
		Assert.Equal(Character_Size.CHARACTER_SIZE[1], Find("ob_character").transform.localScale.x, 3);

		// The last line sets "prologue" and leaves Album as the only scene.
		Do("click btn_next");
		Assert.True(Prefs.GetBool("prologue", false));
		Assert.Equal(Strings.SCENE_ALBUM, TopScene);
		Assert.Single(BCSceneManager.Instance.mSceneManager);
	}

	[Fact]
	public void Story_TheFirstAnswerTakesItsOwnBranchRow()
	{
		StartPrologue("Alice");
		// With the name saved, four clicks reach the choice, because the name popup step is
		// skipped.
		for(int i = 0; i < 4; i++)
		{
			Do("click btn_next");
		}
		Do("click btn_choice_1");

		Assert.Equal("A wise answer.", Text("Label_mes"));
		Assert.Equal("c_0_2", Image("sp_face"));
		Do("click btn_next");
		// After its own line, choice 1 joins the same room line as choice 2.
		Do("wait 1");
		Assert.Equal("This is your room now.", Text("Label_mes"));
	}

	[Fact]
	public void Story_TheUserSpeakingDimsTheCharactersAndTheCameraShakes()
	{
		StartPrologue("Alice");
		Story_script story = Find("Story").GetComponent<Story_script>();
		for(int i = 0; i < 3; i++)
		{
			Do("click btn_next");
		}
		// When the user speaks, the character and event face are dimmed to red 86/256, about
		// 0.336; the next line restores 255/256.
		Assert.Equal(86f / 256f, story.ob_character.GetComponent<UI2DSprite>().color.r, 3);
		Assert.Equal(86f / 256f, story.sp_event_ch_face.GetComponent<UI2DSprite>().color.r, 3);
		Do("click btn_next");
		Assert.Equal(255f / 256f, Find("ob_character").GetComponent<UI2DSprite>().color.r, 3);

		Do("click btn_choice_1");
		Do("click btn_next");
		CameraShake shake = story.ob_Camera.GetComponent<CameraShake>();
		// Steps until the shake starts, then one more so an offset exists; 0.6 s later it has
		// stopped and the camera is back at zero.
		while(!shake.enabled)
		{
			Engine.Step();
		}
		Engine.Step();
		Assert.NotEqual(Vector3.zero, shake.transform.localPosition);
		Engine.Run(0.6f);
		Assert.False(shake.enabled);
		Assert.Equal(Vector3.zero, shake.transform.localPosition);
	}

	[Fact]
	public void Story_AnEpisodeMovesTheCharacterUnlocksItsIllustrationAndLetter()
	{
		Prefs.SetString("userName", "Alice");
		Open(Strings.SCENE_STORY_READING);
		Do("click Grid_list/0/btn_story");
		Assert.Equal("Episode 1", Text("Label_title"));
		Do("click btn_next");
		// Episode 1's first line moves the character to CHARACTER_POSITION[2].
		Assert.Equal(Character_Size.CHARACTER_POSITION[2], Find("ob_character").transform.localPosition.x);

		Do("click btn_next");
		Assert.Equal("i_1", Image("ob_illust"));
		// The illustration flag is saved as soon as it shows, but btn_illust_end is enabled only
		// after 0.5 s.
		Assert.True(Prefs.GetBool("illust_i_1", false));
		Assert.False(Enabled("btn_illust_end"));
		Do("wait 0.5");
		Assert.True(Enabled("btn_illust_end"));
		Do("click btn_illust_end");

		Assert.Equal(Strings.SCENE_STORY_READING, TopScene);
		// Ending the episode returns to the list, marks letter 0_0 open, sets "0_letter_num" to -1
		// and shows the letter popup.
		Assert.True(Prefs.GetBool("LetterOpen0_0", false));
		Assert.Equal(-1, Prefs.GetInt("0_letter_num", 0));
		Assert.Equal(new[] { "prefab_letter_popup(Clone)" }, Popups);
		Assert.Equal("Pen's letter 1", Text("sp_paper/Label_title"));
	}

	[Fact]
	public void Story_AnEventCharacterStandsInItsOwnPlace()
	{
		Prefs.SetString("userName", "Alice");
		Open(Strings.SCENE_STORY_READING);
		Do("click btn_event");
		Do("click Grid_list_Event/0/btn_story");

		// An event uses ob_event_character and sp_event_ch_face, so ob_character is absent.
		Assert.Equal("ch_0", Image("ob_event_character"));
		Assert.Equal("c_0_3", Image("sp_event_ch_face"));
		Assert.Null(Find("ob_character"));
		Assert.Equal("Happy Valentine's Day, Alice.", Text("Label_mes"));
	}

	[Fact]
	public void Story_BackLeavesThePrologueForTheIntroAndAnEpisodeForTheList()
	{
		StartPrologue("Alice");
		Do("click ob_first_bar/btn_back");
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
		// Leaving the prologue by back must not set "prologue".
		Assert.False(Prefs.GetBool("prologue", false));

		BCSceneManager.Instance.pushSceneForAdd(Strings.SCENE_STORY_READING);
		Do("click Grid_list/1/btn_story");
		Do("click ob_first_bar/btn_back");
		// From an episode, back returns to the story list instead of Intro.
		Assert.Equal(Strings.SCENE_STORY_READING, TopScene);
	}

	[Fact]
	public void NamePopup_AnEmptyNameAsksAgainAndANameGoesOnWithIt()
	{
		StartPrologue();
		Do("click btn_next");
		Assert.Equal(new[] { "prefab_name_popup(Clone)" }, Popups);

		Do("click btn_iden");
		// An empty name shows a prompt, and confirming it reopens the name popup.
		Assert.Equal("Please enter your name.", Text("Label_ment"));
		Do("click btn_iden");
		Assert.Equal(new[] { "prefab_name_popup(Clone)" }, Popups);

		Do("type Input_name Mina");
		Do("click btn_iden");
		Assert.Empty(Popups);
		Assert.Equal("Mina", Prefs.GetString("userName", null));
		Assert.Equal("So your name is Mina.", Text("Label_mes"));
	}

	[Fact]
	public void NamePopup_ASavedNameIsNotAskedFor()
	{
		StartPrologue("Alice");
		Do("click btn_next");

		Assert.Empty(Popups);
		Assert.Equal("A voice asks for my name.", Text("Label_mes"));
	}
}
