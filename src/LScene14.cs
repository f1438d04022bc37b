/*
 * Picks the language variant of the F15 sprite from the saved "Language" setting, with 1 choosing
 * the ENG atlas and 2 the RU atlas. Any other value leaves the sprite as placed, and F15 is hidden
 * once 3 seconds of scaled time have passed.
 */
using UnityEngine;

public class LScene14 : MonoBehaviour {

    GameObject F15;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    private float Timer = 3f;
    // Use this for initialization
    void Start () {
        F15 = GameObject.Find("F15");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");
        if (language == 1)
            F15.GetComponent<SpriteRenderer>().sprite = ENG[33];
        if (language == 2)
            F15.GetComponent<SpriteRenderer>().sprite = RU[30];
	}
	
	// Update is called once per frame
	void Update () {
        Timer -= Time.deltaTime;
        if (Timer <= 0)
            F15.SetActive(false);
    }
}
