// The Unity player's part for this game: the scenes and prefabs as the editor holds them, with just the
// objects, names and components that the scripts look up or are handed, and every button and slider
// wired to its handler as the inspector would.
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene builders read the prefab properties below, which stay null until Register has set them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Register sets each of these once to what Engine.Prefab returns, and the private setter keeps
	/// any other class from replacing them.
	/// </summary>
	public static GameObject NoticePopup { get; private set; }
	public static GameObject CouponPopup { get; private set; }
	public static GameObject SetPopup { get; private set; }
	public static GameObject NamePopup { get; private set; }
	public static GameObject LetterPopup { get; private set; }
	public static GameObject EnvelopePopup { get; private set; }
	public static GameObject InAppPopup { get; private set; }
	public static GameObject StoryListItem { get; private set; }

	/// <summary>
	/// Registers the prefabs first and the scene builders after them. Order matters where one
	/// builder reads another prefab: the envelope popup reads LetterPopup, which is assigned just
	/// above it, so that value is set whenever the envelope builder runs.
	/// </summary>
	public static void Register()
	{
		NoticePopup = Engine.Prefab("prefab_notice_popup", root =>
		{
			// btn_iden and btn_close share one handler, and it tells them apart by the object that
			// Handler passes in.
			Basic_popup_script popup = root.AddComponent<Basic_popup_script>();
			popup.label_ment = AddLabel("Label_ment", root);
			popup.sp_patten = AddSprite("sp_patten", root, "popup_patten").gameObject;
			popup.btn_iden = AddButton("btn_iden", root, popup, "onClick_button").gameObject;
			popup.btn_close = AddButton("btn_close", root, popup, "onClick_button").gameObject;
		});
		CouponPopup = Engine.Prefab("prefab_coupon_popup", root =>
		{
			couponPopupScript popup = root.AddComponent<couponPopupScript>();
			// The coupon input is a label on the object named Input_coupon, so Shell's type
			// command can write into it.
			popup.label_name = AddLabel("Input_coupon", root);
			AddButton("btn_iden", root, popup, "onClick_button");
			AddButton("btn_x", root, popup, "onClick_button");
		});
		SetPopup = Engine.Prefab("prefab_set_popup", root =>
		{
			set_popup popup = root.AddComponent<set_popup>();
			// Both sliders call the same SoundVolum handler, and Handler gives it the slider's own
			// object, so it can tell bgm from effect.
			popup.mBgm_ProgressBar = AddSlider("ProgressBar_bgm", root, popup, "SoundVolum");
			popup.mEffect_ProgressBar = AddSlider("ProgressBar_effect", root, popup, "SoundVolum");
			// The three buttons are children of the UIGrid object, so the grid lays them out; only
			// btn_restore is kept in a field.
			popup.ob_btn = Node("Grid_btn", root).AddComponent<UIGrid>();
			AddButton("btn_x", popup.ob_btn.gameObject, popup, "onClick_button");
			AddButton("btn_end", popup.ob_btn.gameObject, popup, "onClick_button");
			popup.btn_restore = AddButton("btn_restore", popup.ob_btn.gameObject, popup, "onClick_button").gameObject;
		});
		NamePopup = Engine.Prefab("prefab_name_popup", root =>
		{
			name_popup_script popup = root.AddComponent<name_popup_script>();
			// NamePopup is read when this builder runs, so if Engine.Prefab runs the builder
			// before it returns, the property is still null here.
			popup.prefab_name_popup = NamePopup;
			popup.label_name = AddLabel("Input_name", root);
			AddButton("btn_iden", root, popup, "onClick_button");
		});
		LetterPopup = Engine.Prefab("prefab_letter_popup", root =>
		{
			letter_popup_script popup = root.AddComponent<letter_popup_script>();
			// The script gets the paper as prefab_Letter_popup, not the root, and the title, the
			// letter and the close button hang under the paper. No image is loaded because the
			// resource is null.
			UI2DSprite paper = Add2DSprite("sp_paper", root, null);
			paper.height = 306;
			popup.prefab_Letter_popup = paper.gameObject;
			popup.Label_title = AddLabel("Label_title", paper.gameObject);
			popup.Label_letter = AddLabel("Label_letter", paper.gameObject);
			AddButton("btn_x", paper.gameObject, popup, "onClick_button");
		});
		EnvelopePopup = Engine.Prefab("prefab_envelope_popup", root =>
		{
			letter_envelope_popup_script popup = root.AddComponent<letter_envelope_popup_script>();
			popup.prefab_Letter_popup = LetterPopup;
			popup.sp_name_tag = AddSprite("sp_name_tag", root, "name_tag").gameObject;
			popup.Label_name = AddLabel("Label_name", popup.sp_name_tag);
			AddButton("btn_open", root, popup, "onClick_button");
		});
		InAppPopup = Engine.Prefab("prefab_inapp_popup", root =>
		{
			InAppStoryPopup popup = root.AddComponent<InAppStoryPopup>();
			// AllPackagePopup and StoryPopup are siblings under the root, and each holds its own
			// buy button; btn_x on the root uses the same OnClick as btn_buy_story.
			popup.AllPackagePopup = AddSprite("AllPackagePopup", root, "AllPackage").gameObject;
			AddButton("btn_buy_all", popup.AllPackagePopup, popup, "OnClick_All");
			popup.StoryPopup = AddSprite("StoryPopup", root, null).gameObject;
			popup.StoryPackageTitle = AddSprite("StoryPackageTitle", popup.StoryPopup, null);
			popup.Label_ment = AddLabel("Label_ment", popup.StoryPopup);
			AddButton("btn_buy_story", popup.StoryPopup, popup, "OnClick");
			AddButton("btn_x", root, popup, "OnClick");
		});
		StoryListItem = Engine.Prefab("prefab_story_list", root =>
		{
			story_list_script item = root.AddComponent<story_list_script>();
			item.btn_story = AddButton("btn_story", root, item, "onClick_button");
			item.label_number = AddLabel("Label_number", item.btn_story.gameObject);
			// sp_check starts hidden, and sp_lock is a button of its own that calls OnClick, apart
			// from btn_story's onClick_button.
			item.sp_check = AddSprite("sp_check", root, "list_check", false).gameObject;
			item.sp_lock = MakeButton(AddSprite("sp_lock", root, "list_lock").gameObject, item, "OnClick").gameObject;
		});

		// Each builder is stored under its Strings constant, which is also the name that
		// BCSceneManager loads a scene by.
		SceneManager.Register(Strings.SCENE_MAIN, MainScene);
		SceneManager.Register(Strings.SCENE_LOGO, LogoScene);
		SceneManager.Register(Strings.SCENE_PERMISSION, PermissionScene);
		SceneManager.Register(Strings.SCENE_INTRO, IntroScene);
		SceneManager.Register(Strings.SCENE_ALBUM, StoryAlbumScene);
		SceneManager.Register(Strings.SCENE_STORY_READING, StoryReadingScene);
		SceneManager.Register(Strings.SCENE_STORY, StoryScene);
		SceneManager.Register(Strings.SCENE_LETTER, LetterScene);
		SceneManager.Register(Strings.SCENE_ILLUST, IllustScene);
	}

	/// <summary>
	/// Builds two roots: Managers, which carries the framework's singleton components, and UI Root,
	/// which holds the main script's widgets.
	/// </summary>
	static void MainScene()
	{
		GameObject managers = Node("Managers", null);
		managers.AddComponent<BCSceneManager>();
		managers.AddComponent<TweenScript>();
		managers.AddComponent<Intent>();
		managers.AddComponent<AssetBundleManager>();
		managers.AddComponent<jStoryXML>();
		managers.AddComponent<FileNameScript>();
		managers.AddComponent<Day7InappManager>();
		managers.AddComponent<AppsFlyerManager>();
		// The categories start with no items. Bgm and Effect are the names that GetCategory and
		// SetCategoryVolume look up, and GetAudioItem finds an item only after AddToCategory has
		// added it.
		managers.AddComponent<AudioController>().AudioCategories = new AudioCategory[] { new AudioCategory { Name = "Bgm" }, new AudioCategory { Name = "Effect" } };
		BasicScript basic = managers.AddComponent<BasicScript>();

		GameObject ui = Node("UI Root", null);
		Main_script main = ui.AddComponent<Main_script>();
		main.Camera_particle = Node("Camera_particle", ui).AddComponent<Camera>();
		GameObject bar = Node("first_bar", ui);
		AddButton("btn_back", bar, basic, "onClick_firstBar_button");
		AddButton("btn_home", bar, basic, "onClick_firstBar_button");
		main.mFadeInOut = AddSprite("sp_fade", ui, "black", false).gameObject;
		main.sp_tost_box = AddSprite("sp_tost_box", ui, "tost_box", false).gameObject;
		AddLabel("Label", main.sp_tost_box);
		// Main_script and BasicScript get the same ob_popup object, which starts inactive.
		main.ob_popup = basic.ob_popup = Node("ob_popup", ui, false);
		main.prefab_notice_popup = NoticePopup;
		main.prefab_coupon_popup = CouponPopup;
	}

	static void LogoScene()
	{
		GameObject root = Node("Logo", null);
		root.AddComponent<LogoScript>().Ani = AddSprite("sp_logo", root, "logo").gameObject.AddComponent<Animation>();
	}

	static void PermissionScene()
	{
		GameObject root = Node("Permission", null);
		PermissionScene script = root.AddComponent<PermissionScene>();
		// Index 0 is the Korean label and index 1 the English one; both start hidden.
		script.mLabel = new GameObject[]
		{
			AddLabel("Label_KR", root, "게임 진행을 저장하려면 저장 공간 접근 권한이 필요합니다.", false).gameObject,
			AddLabel("Label_EN", root, "The game needs access to storage to save your progress.", false).gameObject,
		};
		script.sp_Check = AddSprite("btn_Check", root, "Access_popup_check_off");
		// The check sprite and the start sprite are each kept twice, once as a sprite and once as
		// the button on the same object.
		script.btn_Check = MakeButton(script.sp_Check.gameObject, script, "OnClick_Check");
		script.sp_Start = AddSprite("btn_Start", root, "Access_popup_btn_off");
		script.btn_Start = MakeButton(script.sp_Start.gameObject, script, "OnClick_Start");
	}

	static void IntroScene()
	{
		GameObject root = Node("Intro", null);
		IntroScript script = root.AddComponent<IntroScript>();
		// The script receives the settings popup prefab, and btn_coupon is the only one of its
		// buttons kept in a field.
		script.prefab_set_popup = SetPopup;
		AddButton("btn_set", root, script, "onClick_button");
		AddButton("btn_start", root, script, "onClick_button");
		script.btn_coupon = AddButton("btn_coupon", root, script, "onClick_button").gameObject;
	}

	static void StoryAlbumScene()
	{
		GameObject root = Node("StoryAlbum", null);
		StoryAlbum_script script = root.AddComponent<StoryAlbum_script>();
		script.sp_profile_bg = AddSprite("sp_profile_bg", root, "profile_bg").gameObject;
		script.Grid_character_icon = Node("Grid_character_icon", root);
		// There are eight character slots. Slot i gets profile i, its localized name
		// character_name_i, its first image Character/Img/c_i_0 and the tap button btn_tap_i, so
		// index 3 ties sp_profile[3] to btn_tap_3.
		script.sp_profile = new GameObject[8];
		script.sp_profile_ch = new GameObject[8];
		for(int i = 0; i < 8; i++)
		{
			// Every profile starts hidden under sp_profile_bg, while the tap buttons sit in
			// Grid_character_icon instead.
			script.sp_profile[i] = Node("sp_profile_" + i, script.sp_profile_bg, false);
			AddLabel("Label_name", script.sp_profile[i], Localization.Get("character_name_" + i));
			script.sp_profile_ch[i] = Add2DSprite("sp_profile_ch", script.sp_profile[i], "Character/Img/c_" + i + "_0").gameObject;
			MakeButton(AddSprite("btn_tap_" + i, script.Grid_character_icon, "explain_box_image").gameObject, script, "onClick_tap_button");
		}
		script.Grid_btn = Node("Grid_btn", root);
		foreach(string button in new string[] { "btn_back", "btn_letter", "btn_story", "btn_illust" })
		{
			AddButton(button, script.Grid_btn, script, "onClick_button");
		}
	}

	static void StoryReadingScene()
	{
		GameObject root = Node("StoryReading", null);
		StoryReading_script script = root.AddComponent<StoryReading_script>();
		script.prefab_story_list = StoryListItem;
		script.prefab_Letter = LetterPopup;
		script.prefab_InAppPopup = InAppPopup;
		script.sp_char_box = Node("sp_char_box", root);
		script.sp_character = Add2DSprite("sp_character", script.sp_char_box, null).gameObject;
		script.sp_character_face = Add2DSprite("sp_character_face", script.sp_character, null).gameObject;
		script.sp_line = new GameObject[3];
		script.btn_lock = new GameObject[3];
		// Tab i owns sp_line[i] and btn_lock[i], in the order original, event, illust. The
		// children of every tab reuse the names sp_line and btn_lock.
		string[] tabs = { "btn_original", "btn_event", "btn_illust" };
		for(int i = 0; i < 3; i++)
		{
			GameObject tab = AddButton(tabs[i], root, script, "onClick_button_story").gameObject;
			script.sp_line[i] = AddSprite("sp_line", tab, "tab_line", false).gameObject;
			script.btn_lock[i] = AddSprite("btn_lock", tab, "tab_lock").gameObject;
		}
		script.Scroll_Story = AddScrollView("Scroll_Story", root, "Grid_list");
		// GetChild(0) is the grid because AddScrollView adds the grid as the scroll's first and
		// only child.
		script.Grid_list = script.Scroll_Story.transform.GetChild(0).gameObject;
		script.Scroll_Story_Event = AddScrollView("Scroll_Story_Event", root, "Grid_list_Event");
		script.Grid_list_Event = script.Scroll_Story_Event.transform.GetChild(0).gameObject;
		// The illust grid starts hidden. Each of its three images is a button with a lock button
		// inside it, and the two use separate handlers.
		script.Grid_illust = Node("Grid_illust", root, false);
		for(int i = 0; i < 3; i++)
		{
			GameObject illust = MakeButton(Add2DSprite("illust_" + i, script.Grid_illust, null).gameObject, script, "onClick_button_illust").gameObject;
			MakeButton(AddSprite("sp_lock", illust, "illust_lock").gameObject, script, "onClick_illust_Lock");
		}
		AddButton("btn_back", root, script, "OnClick");
	}

	static void StoryScene()
	{
		GameObject root = Node("Story", null);
		Story_script script = root.AddComponent<Story_script>();
		script.prefab_name_popup = NamePopup;
		GameObject camera = Node("Camera", root);
		script.ob_Camera = camera.AddComponent<Camera>();
		// The shake component starts disabled on the same camera object.
		camera.AddComponent<CameraShake>().enabled = false;
		script.ob_bg = Add2DSprite("ob_bg", root, null).gameObject;
		// The character and the event character start hidden with no image. Each has a face sprite
		// as a child, but only the event character's face is kept in a field.
		script.ob_character = Add2DSprite("ob_character", root, null, false).gameObject;
		Add2DSprite("sp_face", script.ob_character, null);
		script.ob_event_character = Add2DSprite("ob_event_character", root, null, false).gameObject;
		script.sp_event_ch_face = Add2DSprite("sp_event_ch_face", script.ob_event_character, null).gameObject;
		script.ob_talk_Box = AddSprite("ob_talk_Box", root, "talk_box").gameObject;
		script.label_name = AddLabel("Label_name", script.ob_talk_Box);
		script.label_mes = AddLabel("Label_mes", script.ob_talk_Box);
		script.btn_next = AddButton("btn_next", script.ob_talk_Box, script, "onClick_button");
		script.ob_choice_box = AddSprite("ob_choice_box", root, "choice_box", false).gameObject;
		// The choices are numbered from 1, as DialogTable's select_message_1 and select_message_2
		// are, and sit inside the choice box, which starts hidden.
		for(int i = 1; i <= 2; i++)
		{
			GameObject choice = MakeButton(AddSprite("btn_choice_" + i, script.ob_choice_box, "choice").gameObject, script, "onClick_choice_button").gameObject;
			AddLabel("Label_choice_" + i, choice);
		}
		script.ob_illust = Add2DSprite("ob_illust", root, null, false).gameObject;
		script.btn_illust = AddButton("btn_illust", script.ob_illust, script, "onClick_button");
		// btn_illust_end starts hidden inside ob_illust and calls OnClick_illust, not
		// onClick_button.
		script.btn_illust_end = AddButton("btn_illust_end", script.ob_illust, script, "OnClick_illust", false);
		script.ob_bg_black = AddSprite("ob_black", root, "black", false).gameObject;
		script.ob_first_bar = AddSprite("ob_first_bar", root, "first_bar").gameObject;
		script.label_title = AddLabel("Label_title", script.ob_first_bar);
		AddButton("btn_back", script.ob_first_bar, script, "onClick_back");
	}

	static void LetterScene()
	{
		GameObject root = Node("Letter", null);
		letter_script script = root.AddComponent<letter_script>();
		script.prefab_Letter_popup = LetterPopup;
		script.grid_list = Node("Grid_letter", root);
		for(int i = 0; i < 4; i++)
		{
			// Builds four letters, letter_0 to letter_3, each a button in Grid_letter with a title
			// label and a body label.
			GameObject letter = AddButton("letter_" + i, script.grid_list, script, "onClick_button").gameObject;
			AddLabel("Label_title", letter);
			AddLabel("Label_letter", letter);
		}
		AddButton("btn_back", root, script, "OnClick");
	}

	static void IllustScene()
	{
		GameObject root = Node("Illust", null);
		Illust_script script = root.AddComponent<Illust_script>();
		script.ob_illust = MakeButton(Add2DSprite("btn_illust", root, null).gameObject, script, "clicked_button").gameObject;
	}

	/// <summary>
	/// Makes a named object under parent, or a root object when parent is null. SetActive runs even
	/// when active is true, and a hidden parent hides its children whatever their own flag says.
	/// </summary>
	static GameObject Node(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		if(parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The text defaults to empty, and Shell's Show leaves an empty label out of its printout.
	/// </summary>
	static UILabel AddLabel(string name, GameObject parent, string text = "", bool active = true)
	{
		UILabel label = Node(name, parent, active).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISprite AddSprite(string name, GameObject parent, string spriteName, bool active = true)
	{
		UISprite sprite = Node(name, parent, active).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	/// <summary>
	/// A null resource leaves the sprite without an image; otherwise Resources.Load gives null for
	/// a path that holds no Sprite.
	/// </summary>
	static UI2DSprite Add2DSprite(string name, GameObject parent, string resource, bool active = true)
	{
		UI2DSprite sprite = Node(name, parent, active).AddComponent<UI2DSprite>();
		sprite.sprite2D = resource == null ? null : Resources.Load<Sprite>(resource);
		return sprite;
	}

	static UIButton AddButton(string name, GameObject parent, MonoBehaviour target, string method, bool active = true)
	{
		return MakeButton(Node(name, parent, active), target, method);
	}

	// Makes the object a button that calls the handler, handing it the button when it takes one.
	static UIButton MakeButton(GameObject go, MonoBehaviour target, string method)
	{
		UIButton button = go.AddComponent<UIButton>();
		button.onClick.Add(Handler(go, target, method));
		return button;
	}

	static GameObject AddSlider(string name, GameObject parent, MonoBehaviour target, string method)
	{
		GameObject go = Node(name, parent);
		go.AddComponent<UISlider>().onChange.Add(Handler(go, target, method));
		return go;
	}

	/// <summary>
	/// Binds the method by name. When the method takes a parameter, the first parameter gets the
	/// widget's object, so one handler shared by several buttons or sliders can tell which one
	/// fired. A method with no parameters gets nothing.
	/// </summary>
	static EventDelegate Handler(GameObject go, MonoBehaviour target, string method)
	{
		EventDelegate handler = new EventDelegate(target, method);
		if(handler.parameters.Length > 0)
		{
			handler.parameters[0].obj = go;
		}
		return handler;
	}

	/// <summary>
	/// The scroll view starts hidden, with Animation and AnimatedAlpha beside it. Its grid stacks
	/// items vertically, each 150 units under the one before, so a fourth item sits 450 below the
	/// first.
	/// </summary>
	static GameObject AddScrollView(string name, GameObject parent, string gridName)
	{
		GameObject scroll = Node(name, parent, false);
		scroll.AddComponent<UIScrollView>();
		scroll.AddComponent<Animation>();
		scroll.AddComponent<AnimatedAlpha>();
		UIGrid grid = Node(gridName, scroll).AddComponent<UIGrid>();
		grid.arrangement = UIGrid.Arrangement.Vertical;
		grid.cellHeight = 150f;
		return scroll;
	}
}
