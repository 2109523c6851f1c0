using UnityEngine;

public class story_album_script : MonoBehaviour {
    // Use this for initialization
    void Start () {

    }

    void Update () {

    }
}
