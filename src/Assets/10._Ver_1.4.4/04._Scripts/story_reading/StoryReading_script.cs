/*
 * Drives the story-reading screen for the chosen character. Start reads the requested page type
 * from Intent and initialises the original and event file lists through FileNameScript, one frame
 * apart. It then opens one of three tabs and loads the character portrait. PageChange is the one
 * switch between tabs: it hides every panel, then either fills the illustration grid from
 * per-illustration unlock prefs or builds that tab's story list once. After a first build,
 * ScrollPosition restores the saved reading position. OnEnable reloads the character choice, may
 * open the in-app popup and shows any pending letter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoryReading_script : Singleton<StoryReading_script>{
    public GameObject sp_char_box;
    public GameObject sp_character;
    public GameObject sp_character_face;

    public GameObject scroll_view;
    public GameObject prefab_story_list;
    public GameObject prefab_Letter;
    public GameObject prefab_InAppPopup;
    public GameObject[] sp_line;

    private Dictionary<int, List<AlbumEventStoryData>> mEventAlbumData;
    private int mPartNumber;
    private int[,] mListSize = new int [,] { {10, 10}, {0, 0}, {10, 0}, {2,5} };
    private string mPageType = string.Empty;
    /// <summary>
    /// A value of -1 means no tab is shown yet, so the first PageChange call always passes its
    /// early return. The values 0, 1 and 2 mean story, event and illustration.
    /// </summary>
    private int mPageTypeIndex = -1;
    public int pageEndType;
    private List<string> mFile;
    private List<string> mFileName;

    private List<string> mFileEvent;
    private List<string> mFileNameEvent;
    private string mEventEndingType = string.Empty;
    private int mCharacterNumber;

    public GameObject Grid_list;
    public GameObject Grid_list_Event;
    public GameObject Scroll_Story;
    public GameObject Scroll_Story_Event;

    public GameObject Grid_illust;
    public GameObject[] btn_lock;

    IEnumerator Start(){
        mPageType = Intent.Instance.outputString("pageType", string.Empty);

        FileNameScript.Instance.FileInit();
        // The file lists are fetched below only after both init calls have run, each followed by
        // an end-of-frame wait.
        yield return new WaitForEndOfFrame();

        FileNameScript.Instance.EventFileInit();
        yield return new WaitForEndOfFrame();

        // Any pageType other than Illust or Story, including the empty default, opens the event
        // tab (1).
        int type = 0;
        if(mPageType == "Illust"){
            type = 2;
        }else if(mPageType == "Story"){
            type = 0;
        }else{
            type = 1;
        }

        mFile = FileNameScript.Instance.getFile();
        mFileName = FileNameScript.Instance.getFileName();

        mFileEvent = FileNameScript.Instance.getFileEvent();
        mFileNameEvent = FileNameScript.Instance.getFileNameEvent();

        PageChange(type);
        characterSetting();
    }

    void OnEnable(){
        // Unity calls OnEnable before Start, so on the first enable mCharacterNumber is set here
        // before Start builds any list with it.
        mCharacterNumber = Prefs.GetInt("char_choice", 0);
        Main_script.Instance.playBgm("1home");

        int index = Intent.Instance.outputInt(Strings.INTENT_STORY_INDEX, 0);
        // On the first enable mPageTypeIndex is still -1, so the popup can only open on a later
        // enable while the story tab is showing.
        if(index == Main_script.Instance.mFreeOpenNum && mPageTypeIndex == 0){
            // Resetting the index keeps the popup from reopening on the next enable. If
            // mFreeOpenNum is itself 0, the reset value still matches.
            Intent.Instance.inputInt(Strings.INTENT_STORY_INDEX, 0);
            InAppPopup(mCharacterNumber);
        }

        LetterCheck();
    }

    public void OnClick () {
        BCSceneManager.Instance.popScene();
    }

    public void onClick_button_story(GameObject _button){
        // A button with any other name leaves the page unchanged.
        if(_button.name.Equals("btn_original")){
            PageChange(0);
        }else if(_button.name.Equals("btn_event")){
            PageChange(1);
        }else if(_button.name.Equals("btn_illust")){
            PageChange(2);
        }
    }
    public void onClick_button_illust(GameObject _button){
        // For character 1 and a name ending in 2, this gives 1*3+3 = 6. That is the same 1-based
        // number illustAlbumSetting uses for child 2, provided the name's last digit is the child
        // index. Unlike illust_album_script, this adds the illustration scene rather than pushing
        // it.
        int illust_num = int.Parse(_button.name.Substring(_button.name.Length - 1, 1)) + 1;
        int all_illust_num = (mCharacterNumber * 3) + illust_num;

        Intent.Instance.inputInt("iillustNumber", all_illust_num);
        BCSceneManager.Instance.pushSceneForAdd(Strings.SCENE_ILLUST);
    }
    public void onClick_illust_Lock(){
        Main_script.Instance.popupOn_Basic(Localization.Get("Text_34"));
    }
    public void LetterCheck(){
        // A stored letter number of 0 or more marks a pending letter. It is shown once, then set
        // to -1 so it does not appear again.
        if(Prefs.GetInt(string.Format("{0}_letter_num", mCharacterNumber), -1) >= 0){
            GameObject info_inst = Main_script.Instance.popupOn(prefab_Letter);
            info_inst.transform.GetComponent<letter_popup_script>().letterSetting(mCharacterNumber, Prefs.GetInt(string.Format("{0}_letter_num", mCharacterNumber), 0));
            Prefs.SetInt(string.Format("{0}_letter_num", mCharacterNumber), -1);
        }
    }

    public void PageChange(int type){
        // Selecting the tab that is already shown does nothing, so its list is not rebuilt or
        // re-animated.
        if(mPageTypeIndex == type)
            return;

        mPageTypeIndex = type;
        
        Grid_illust.SetActive(false);
        Scroll_Story.SetActive(false);
        Scroll_Story_Event.SetActive(false);

        // sp_line needs at least three entries, one underline per tab type.
        for(int i = 0; i < 3; i++){
            sp_line[i].SetActive(false);
        }

        sp_line[type].SetActive(true);

        // Types 0 and 1 both go to StoryListSetting, which picks the original or event list
        // itself.
        if(type == 2){
            Grid_illust.SetActive(true);
            illustAlbumSetting();
        }else if(type == 0){
            StoryListSetting(type);
        }else{
            StoryListSetting(type);
        }

        BtnReset(type);
    }

    /// <summary>
    /// Hides the lock overlay on the selected tab button and shows it on the other two. btn_lock
    /// must hold three entries.
    /// </summary>
    public void BtnReset(int index){
        for(int i = 0; i < 3; i++){
            if(index == i){
                btn_lock[i].SetActive(false);
            }else{
                btn_lock[i].SetActive(true);
            }
        }
    }

    public void characterSetting(){
        // 캐릭터 이미지 변경
        sp_character.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>("Character/Img/c_" + mCharacterNumber + "_0") as Sprite;
        sp_character_face.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>("Character/Img/c_" + mCharacterNumber + "_1") as Sprite;

        sp_character.transform.GetComponent<UI2DSprite>().MakePixelPerfect();
        sp_character_face.transform.GetComponent<UI2DSprite>().MakePixelPerfect();
        sp_character.transform.localScale = new Vector2(0.9f, 0.9f);
        // The face offset comes from the row of Character_Size.FACE_POSITION indexed by
        // mCharacterNumber.
        sp_character_face.transform.localPosition = new Vector2(Character_Size.FACE_POSITION[mCharacterNumber, 0], Character_Size.FACE_POSITION[mCharacterNumber, 1]);
    }

    public void illustAlbumSetting(){
        for(int i = 0; i < 3; i++){
            GameObject buttons = Grid_illust.transform.GetChild(i).gameObject;
            GameObject sp_lock = buttons.transform.Find("sp_lock").gameObject;

            // illust_num is 0-based, while prefs keys and sprite names use illust_num + 1. For
            // character 2 and slot 1, illust_num is 7, the key is illust_i_8 and the sprite is
            // i_8.
            int illust_num = (mCharacterNumber * 3) + i;

            if(Prefs.GetBool("illust_" + "i_" + (illust_num + 1), false)){
                buttons.transform.GetComponent<UIButton>().enabled = true;
                buttons.transform.GetComponent<UI2DSprite>().sprite2D = Resources.Load<Sprite>("Character/Img/i_" + (illust_num + 1)) as Sprite;
                buttons.transform.GetComponent<UIButton>().normalSprite2D = Resources.Load<Sprite>("Character/Img/i_" + (illust_num + 1)) as Sprite;
                sp_lock.SetActive(false);
            }else{
                // A locked slot keeps whatever sprite it already had; only the lock overlay and a
                // disabled button mark it.
                sp_lock.SetActive(true);
                buttons.transform.GetComponent<UIButton>().enabled = false;
            }
        }
    }

    public void StoryListSetting(int type){
        // Holds, per character, a map from story index to the flag passed to ListCheck.
        Dictionary<int, Dictionary<int, bool>> mEventClearData = Main_script.Instance.GetStoryList(type);

        if(type == 0){
            Scroll_Story.SetActive(true);
            
            // Items are built only once per tab. Later visits just make the scroll view fully
            // visible and return before ScrollPosition, so the saved position is applied only on
            // the first build.
            if(Grid_list.transform.childCount > 0){
                Scroll_Story.GetComponent<AnimatedAlpha>().alpha = 1f;
                return;
            }

            Scroll_Story.GetComponent<Animation>().Play("ListAni");

            for(int i = 0; i < mFileName.Count; i++){
                GameObject Item = Instantiate(prefab_story_list) as GameObject;
                // Each item is named after its list index, which is also the key looked up in the
                // clear data.
                Item.name = "" + i;
                Item.transform.parent = Grid_list.transform;
                Item.transform.localPosition = new Vector3(0f, 0f, 0f);
                Item.transform.localScale = new Vector3(1f, 1f, 1f);

                Item.transform.GetComponent<story_list_script>().storyListSetting(mCharacterNumber, mFile[i], mFileName[i], 0, i);

                //Check
                if(Prefs.GetBool(string.Format("{0}_inapp", mCharacterNumber), false)){
                    // Clear marks appear only when the character's in-app flag is set. A story
                    // with no record stays unmarked.
                    if(mEventClearData.ContainsKey(mCharacterNumber) && mEventClearData[mCharacterNumber].ContainsKey(i)){
                        Item.transform.GetComponent<story_list_script>().ListCheck(mEventClearData[mCharacterNumber][i]);
                    }
                }else if(Main_script.Instance.mFreeOpenNum < i){
                    // Without the in-app flag, items whose index is above mFreeOpenNum are locked.
                    // With mFreeOpenNum 3, items 0 to 3 stay open and items 4 onward are locked.
                    Item.transform.GetComponent<story_list_script>().ListLock(true);
                }
            }

            //Grid Reposition
            Grid_list.GetComponent<UIGrid>().repositionNow = true;
            // This only asks the grid to reposition and resets the scroll. The saved position is
            // applied later by ScrollPosition.
            Scroll_Story.GetComponent<UIScrollView>().ResetPosition();
        }
        else if(type == 1)
        {
            Scroll_Story_Event.SetActive(true);

            if(Grid_list_Event.transform.childCount > 0){
                Scroll_Story_Event.GetComponent<AnimatedAlpha>().alpha = 1f;
                return;
            }

            Scroll_Story_Event.GetComponent<Animation>().Play("ListAniEvent");

            for(int i = 0; i < mFileNameEvent.Count; i++){
                GameObject Item = Instantiate(prefab_story_list) as GameObject;
                Item.name = "" + i;
                Item.transform.parent = Grid_list_Event.transform;
                Item.transform.localPosition = new Vector3(0f, 0f, 0f);
                Item.transform.localScale = new Vector3(1f, 1f, 1f);

                Item.transform.GetComponent<story_list_script>().storyListSetting(mCharacterNumber, mFileEvent[i], mFileNameEvent[i], 1, i);

                // Event items are never locked, and their clear marks are shown whether or not the
                // in-app flag is set.
                if(mEventClearData.ContainsKey(mCharacterNumber) && mEventClearData[mCharacterNumber].ContainsKey(i)){
                    Item.transform.GetComponent<story_list_script>().ListCheck(mEventClearData[mCharacterNumber][i]);
                }
            }

            //Grid Reposition
            Grid_list_Event.GetComponent<UIGrid>().repositionNow = true;
            Scroll_Story_Event.GetComponent<UIScrollView>().ResetPosition();
        }

        // Reached only after a list has just been built, because the early returns above skip it.
        StartCoroutine(ScrollPosition(type));
    }

    IEnumerator ScrollPosition(int type)
    {
        yield return new WaitForSeconds(0.1f);

        if(type == 0)
        {
            // The saved index divided by the list length gives the vertical drag fraction. For
            // example, story 5 of 20 gives 0.25.
            float pos = (float)Prefs.GetInt(string.Format("{0}_story_num", mCharacterNumber), 0) / (float)mFileName.Count;
            Scroll_Story.GetComponent<UIScrollView>().SetDragAmount(0, pos, false);
        }
        else
        {
            float pos = (float)Prefs.GetInt(string.Format("{0}_story_event_num", mCharacterNumber), 0) / (float)mFileNameEvent.Count;
            Scroll_Story_Event.GetComponent<UIScrollView>().SetDragAmount(0, pos, false);
        }
    }

    /// <summary>
    /// Unlocks every original-story item once the in-app flag is set; without the flag it changes
    /// nothing. The event list is not touched.
    /// </summary>
    public void StoryListReset(){
        for(int i = 0; i < Grid_list.transform.childCount; i++){
            GameObject Item = Grid_list.transform.GetChild(i).gameObject;
            if(Prefs.GetBool(string.Format("{0}_inapp", mCharacterNumber), false)){
                Item.GetComponent<story_list_script>().ListLock(false);
            }
        }
    }

    public void InAppPopup(int _char){
        // The purchase popup opens only while the character's in-app flag is unset.
        if(!Prefs.GetBool(string.Format("{0}_inapp", _char), false)){
            GameObject obj = Main_script.Instance.popupOn(prefab_InAppPopup);
            obj.GetComponent<InAppStoryPopup>().PopupSetting(_char);
        }
    }

    void CallBack(){
    }
}
