/*
 * Drives the album, story list, illustration and letter screens through the GameTest helpers. Each
 * test seeds saved progress with Prefs, opens a scene over the intro, then clicks with Shell
 * commands and checks the scene stack, the open popups and widgets found by path. A path such as
 * Grid_list/4/sp_lock names a child under its parent, so a null result means that widget is not
 * present.
 */
using UnityEngine;
using Xunit;

public class AlbumTests : GameTest
{
	[Fact]
	public void Album_TabsChooseTheCharacterAndButtonsOpenItsPages()
	{
		Open(Strings.SCENE_ALBUM);
		// Tab 3 saves the choice under char_choice and moves the highlighted sprite from tab 0 to
		// tab 3; only that character's profile object exists afterwards.
		Do("click btn_tap_3");

		Assert.Equal(3, Prefs.GetInt("char_choice", 0));
		Assert.Equal("explain_box_image2", Find("btn_tap_3").GetComponent<UISprite>().spriteName);
		Assert.Equal("explain_box_image", Find("btn_tap_0").GetComponent<UISprite>().spriteName);
		Assert.NotNull(Find("sp_profile_3"));
		Assert.Null(Find("sp_profile_0"));

		Do("click btn_illust");
		Assert.Equal(Strings.SCENE_STORY_READING, TopScene);
		Assert.NotNull(Find("Grid_illust"));
		Do("click StoryReading/btn_back");
		Do("click btn_letter");
		Assert.Equal(Strings.SCENE_LETTER, TopScene);
		Do("click Letter/btn_back");
		Assert.Equal(Strings.SCENE_ALBUM, TopScene);
		Do("click btn_back");
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
		// Backing out to the intro leaves that one entry on the scene stack, so no pushed page was
		// left behind.
		Assert.Single(BCSceneManager.Instance.mSceneManager);
	}

	[Fact]
	public void StoryList_ListsTheEpisodesLocksPastTheFreeOnesAndScrollsToTheLast()
	{
		// The saved index 2 becomes a scroll position of 2 / count, e.g. 0.1 for a list of 20
		// episodes.
		Prefs.SetInt("0_story_num", 2);
		Open(Strings.SCENE_STORY_READING);
		int count = FileNameScript.Instance.getFile().Count;

		Assert.Equal(count, Find("Grid_list").transform.childCount);
		Assert.Equal("Episode 2", Text("Grid_list/1/btn_story/Label_number"));
		Assert.Equal(-150f, Find("Grid_list/1").transform.localPosition.y);
		// Row 3 is still free, while row 4 is locked with its story button disabled, so the lock
		// sprite takes the click and opens the purchase popup.
		Assert.Null(Find("Grid_list/3/sp_lock"));
		Assert.NotNull(Find("Grid_list/4/sp_lock"));
		Assert.False(Enabled("Grid_list/4/btn_story"));
		Assert.Equal(2f / count, Find("Scroll_Story").GetComponent<UIScrollView>().dragAmount.y, 4);

		Do("click Grid_list/4/sp_lock");
		Assert.Equal(new[] { "prefab_inapp_popup(Clone)" }, Popups);
		Do("click btn_x");
		Do("click StoryReading/btn_back");
		Assert.Equal(Strings.SCENE_INTRO, TopScene);
	}

	[Fact]
	public void StoryList_MarksWhatWasReadForBoughtCharactersAndEvents()
	{
		// With a user name set and character 0 bought, reading story 0 of the main list and of the
		// event list each record the entry 0,0,1 under their own key.
		Prefs.SetString("userName", "Alice");
		Prefs.SetBool("0_inapp", true);
		Open(Strings.SCENE_STORY_READING);
		Do("click Grid_list/0/btn_story");
		Do("click ob_first_bar/btn_back");
		Do("click btn_event");
		Do("click Grid_list_Event/0/btn_story");
		Do("click ob_first_bar/btn_back");

		Assert.Equal("0,0,1", Prefs.GetString("story_list", null));
		Assert.Equal("0,0,1", Prefs.GetString("story_list_event", null));
		Assert.Null(Find("Grid_list/4/sp_lock"));
		Do("click StoryReading/btn_back");
		BCSceneManager.Instance.pushSceneForAdd(Strings.SCENE_STORY_READING);
		Engine.Run(0.2f);
		Assert.NotNull(Find("Grid_list/0/sp_check"));
		Assert.Null(Find("Grid_list/1/sp_check"));
	}

	[Fact]
	public void StoryList_AFreeCharacterIsNotMarkedAndBadSavedEntriesAreSkipped()
	{
		// Of these semicolon-separated entries only 0,1,1 holds three whole numbers; even so row 1
		// stays unmarked because character 0 is not bought, and reading story 0 leaves the saved
		// text untouched.
		Prefs.SetString("story_list", "0,1,1;bad;0,x,1;0,2");
		Prefs.SetString("userName", "Alice");
		Open(Strings.SCENE_STORY_READING);
		Do("click Grid_list/0/btn_story");
		Do("click ob_first_bar/btn_back");

		Assert.Null(Find("Grid_list/0/sp_check"));
		Assert.Null(Find("Grid_list/1/sp_check"));
		Assert.Equal("0,1,1;bad;0,x,1;0,2", Prefs.GetString("story_list", null));
		// Once bought, a check rewrites the list: the malformed entries are dropped, 0,1,1 is kept
		// and 0,3,1 is appended for the call with 0, 3, 0.
		Prefs.SetBool("0_inapp", true);
		Main_script.Instance.StoryListCheck(0, 3, 0);
		Assert.Equal("0,1,1;0,3,1", Prefs.GetString("story_list", null));
	}

	[Fact]
	public void StoryList_BackFromTheLastFreeStoryOffersThePackage()
	{
		Prefs.SetString("userName", "Alice");
		Open(Strings.SCENE_STORY_READING);
		// Row 3 is the last free story, so its next button stays on the list and offers the
		// purchase popup; Intent then holds 0 under the story index key.
		Do("click Grid_list/3/btn_story");
		Do("click btn_next");

		Assert.Equal(Strings.SCENE_STORY_READING, TopScene);
		Assert.Equal(new[] { "prefab_inapp_popup(Clone)" }, Popups);
		Assert.Equal(0, Intent.Instance.outputInt(Strings.INTENT_STORY_INDEX, -1));
	}

	[Fact]
	public void Illustrations_UnlockedOnesOpenAndLockedOnesTellHow()
	{
		Prefs.SetInt("char_choice", 1);
		Prefs.SetBool("illust_i_5", true);
		Open(Strings.SCENE_STORY_READING, "Illust");

		Assert.True(Enabled("illust_1"));
		Assert.Equal("i_5", Image("illust_1"));
		Assert.Null(Find("illust_1/sp_lock"));
		Assert.False(Enabled("illust_0"));
		Do("click illust_0/sp_lock");
		Assert.Equal("Read the story to unlock this illustration.", Text("Label_ment"));
		Do("click btn_iden");

		Do("click illust_1");
		Assert.Equal(Strings.SCENE_ILLUST, TopScene);
		Assert.Equal("i_5", Image("Illust/btn_illust"));
		Do("click Illust/btn_illust");
		Assert.Equal(Strings.SCENE_STORY_READING, TopScene);
		Assert.Empty(Popups);
	}

	[Fact]
	public void IllustAlbum_EnablesOnlyTheUnlockedIllustrationsOfTheChosenCharacter()
	{
		Prefs.SetInt("char_choice", 1);
		Prefs.SetBool("illust_i_6", true);
		Prefs.SetBool("illust_i_1", true);
		Open(Strings.SCENE_STORY_READING, "Illust");
		GameObject grid = Find("Grid_illust");
		illust_album_script album = grid.AddComponent<illust_album_script>();
		// The slot is enabled by hand to show that illustAlbumSetting disables it again rather
		// than only enabling unlocked slots.
		Find("illust_0").GetComponent<UIButton>().enabled = true;

		album.illustAlbumSetting(grid, null, 1);
		Assert.False(Enabled("illust_0"));
		Assert.False(Enabled("illust_1"));
		Assert.True(Enabled("illust_2"));

		album.onClick_button_illust(Find("illust_2"));
		Engine.Run(1f);
		Assert.Equal("i_6", Image("Illust/btn_illust"));
	}

	[Fact]
	public void LetterBox_ShowsOpenLettersAndTellsHowToGetClosedOnes()
	{
		Prefs.SetString("userName", "Alice");
		Prefs.SetBool("LetterOpen0_0", true);
		Open(Strings.SCENE_LETTER);

		Assert.Equal("Pen's letter 1", Text("letter_0/Label_title"));
		Assert.Equal("Alice. There are rules you have to follow", Text("letter_0/Label_letter"));
		Assert.Equal("Closed letter", Text("letter_1/Label_title"));
		Assert.Equal("You have not received this letter yet.", Text("letter_1/Label_letter"));
		Do("click letter_0");
		Assert.Equal(new[] { "prefab_letter_popup(Clone)" }, Popups);
		Do("click letter_1");
		Assert.Equal("Read the story to receive this letter.", Text("Label_ment"));
	}

	[Fact]
	public void LetterPopup_UnfoldsThenFadesTheLetterInAndCloses()
	{
		Prefs.SetString("userName", "Alice");
		StartAtIntro();
		GameObject popup = Main_script.Instance.popupOn(Scenes.LetterPopup);
		// letterSetting(2, 1) gives a title ending in letter 2, the second number counted from
		// one, and the text LETTER_MES[2, 1, 1] with ### replaced by the user name.
		popup.GetComponent<letter_popup_script>().letterSetting(2, 1);
		Engine.Step();

		Assert.Equal("Laika's letter 2", Text("sp_paper/Label_title"));
		Assert.Equal(letter_Data.LETTER_MES[2, 1, 1].Replace("###", "Alice"), Text("sp_paper/Label_letter"));
		Assert.Equal(0f, Find("sp_paper/Label_letter").GetComponent<UILabel>().alpha);
		Assert.Null(Find("sp_paper/btn_x"));
		// At 0.4 s the paper is partway unfolded (height 307 to 815); 1.5 s later it is taller,
		// the text has faded fully in and btn_x exists to close the popup.
		Engine.Run(0.4f);
		int height = Find("sp_paper").GetComponent<UI2DSprite>().height;
		Assert.InRange(height, 307, 815);
		Engine.Run(1.5f);
		Assert.True(Find("sp_paper").GetComponent<UI2DSprite>().height > height);
		Assert.Equal(1f, Find("sp_paper/Label_letter").GetComponent<UILabel>().alpha);
		Do("click sp_paper/btn_x");
		Assert.Empty(Popups);
	}

	[Fact]
	public void Envelope_ShowsTheNameThenOpensTheStoredLetterAfterASecond()
	{
		// letter_number 2 decides the letter opened later: it shows up as letter 3 in the title.
		Prefs.SetInt("char_choice", 3);
		Prefs.SetInt("letter_number", 2);
		StartAtIntro();
		Main_script.Instance.popupOn(Scenes.EnvelopePopup);
		Engine.Run(0.5f);

		Assert.Equal("Syuming", Text("sp_name_tag/Label_name"));
		Find("btn_open").SendMessage("OnClick");
		Assert.Equal(new[] { "prefab_envelope_popup(Clone)" }, Popups);
		Engine.Run(0.6f);
		Do("click btn_open");
		Assert.Equal(new[] { "prefab_letter_popup(Clone)" }, Popups);
		Assert.Equal("Syuming's letter 3", Text("sp_paper/Label_title"));
	}
}
