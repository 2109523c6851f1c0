/*
 * Enables the unlocked buttons of one character's three-button illustration grid, using the album
 * list from DataInfo. A button click turns the clicked button into a global illustration number,
 * stores it in Intent and pushes IllustScene.
 */
using UnityEngine;
using System.Collections.Generic;

public class illust_album_script : MonoBehaviour {
    private int mCharacterNumber;

	public illust_album_script(){
	}

    public void illustAlbumSetting(GameObject Grid_illust, UILabel label_ex, int characterNumber){
        mCharacterNumber = characterNumber;
        Grid_illust.SetActive(true);

        for(int i = 0; i < 3; i++){
            GameObject buttons = Grid_illust.transform.GetChild(i).gameObject;
            buttons.transform.GetComponent<UIButton>().enabled = false;
        }

        List<int> getIllustList = DataInfo.Instance.getAlbumIllustList();
        int illust_num = 0;
        for(int j = 0; j < getIllustList.Count; j++){
            // Album entries are taken as 1-based slots, so entry 2 enables child 1. Entries are
            // expected to be in 1..3, the three buttons.
            int buttonNum = getIllustList[j] - 1;
            GameObject buttons = Grid_illust.transform.GetChild(buttonNum).gameObject;
            buttons.transform.GetComponent<UIButton>().enabled = true;
            illust_num = (characterNumber * 3) + buttonNum;
            Debug.Log("btn_p16_3_" + illust_num);
        }
    }

    public void onClick_button_illust(GameObject _button){
        // The last character of the button name is parsed as a digit and then shifted by one. For
        // character 2 and a name ending in 1, the stored number is 2*3+2 = 8.
        int illust_num = int.Parse(_button.name.Substring(_button.name.Length - 1, 1)) + 1;
        int all_illust_num = (mCharacterNumber * 3) + illust_num;

        Intent.Instance.inputInt("iillustNumber", all_illust_num);
        BCSceneManager.Instance.pushScene("IllustScene", true);
    }
}
