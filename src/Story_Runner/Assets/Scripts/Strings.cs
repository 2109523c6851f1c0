/*
 * Holds shared string constants as static fields: scene names, key names for story data, story
 * identifiers, and in-app product keys with file names matched by index. The fields are public
 * static and not readonly, so any code can reassign them at runtime.
 */
using UnityEngine;

  public class Strings : MonoBehaviour
  {
    public static string SCENE_MAIN 				  = "MainScene";
    public static string SCENE_INTRO 				  = "IntroScene";			// 인트로 씬
    public static string SCENE_PERMISSION 			  = "PermissionScene";		// 권한 설정 씬
    public static string SCENE_LOGO 				  = "LogoScene";			// 로고 씬
    public static string SCENE_ALBUM 				  = "StoryAlbumScene";		// 스토리 앨범
    public static string SCENE_STORY 				  = "StoryScene";			// 공용 스토리 씬, 스토리를 파일을 읽는다.
    public static string SCENE_LETTER 				  = "LetterScene";			// 우편함
    public static string SCENE_STORY_READING 		  = "StoryReadingScene";
    public static string SCENE_ILLUST				  = "IllustScene";			// 삽화 확인

    /// <summary>
    /// Key names only; the values passed under them are set elsewhere.
    /// </summary>
    public static string INTENT_STORY_TITLE 		  = "StoryTitle";
    public static string INTENT_STORY_TYPE 			  = "StoryType";			// [노말, 서브, 이벤트]
    public static string INTENT_STORY_INDEX 		  = "StoryIndex";
    public static string INTENT_STORY_FILE_NAME 	  = "StoryFileName";
    public static string INTENT_CHAR_NUM 			  = "CharacterNum";

    public static string STORY_PROLOGUE 				= "StoryPrologue";
    public static string STORY_BASIC 					= "StoryBasic";

    // 상품리스트
    public static string INAPP_ALL_PACKAGE_KEY = "satan2_all_f";

    /// <summary>
    /// Eight keys ending in _f; order matters because INAPP_PACKAGE_KEY_PRI and CHARCTER_FILE_NAME
    /// list their entries at the same positions, e.g. index 2 gives satan2_leica_f, satan2_leica_p
    /// and c_laika.
    /// </summary>
    public static string[] INAPP_PACKAGE_KEY_FREE = 
    {
      "satan2_pen_f",
      "satan2_heil_f",
      "satan2_leica_f",
      "satan2_shum_f",
      "satan2_verm_f",
      "satan2_rahn_f",
      "satan2_cornet_f",
      "satan2_isaac_f"
    };

    /// <summary>
    /// Same eight keys with a _p suffix in place of _f, in the same order.
    /// </summary>
    public static string[] INAPP_PACKAGE_KEY_PRI = {"satan2_pen_p","satan2_heil_p","satan2_leica_p",
												   "satan2_shum_p","satan2_verm_p","satan2_rahn_p",
												   "satan2_cornet_p","satan2_isaac_p"};

	  /// <summary>
	  /// Letter prefixes a to h follow the array index, a at 0 through h at 7.
	  /// </summary>
	  public static string[] CHARCTER_FILE_NAME = {"a_pen","b_hail","c_laika","d_syuming","e_berrmute","f_lahn","g_cornets","h_isaac"};
  }
