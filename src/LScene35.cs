/*
 * Picks the F35 sprite from the English atlas for Language 1 or the Russian atlas for Language 2.
 * It then hides F35 after 3 seconds of scaled time measured from the first frame.
 */
using UnityEngine;

public class LScene35 : MonoBehaviour {
    private GameObject F35;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;

    float Timer = 3f;

    void Start() {

        F35 = GameObject.Find("F35");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");
        // Any other stored value, such as the missing-key default 0, leaves F35's sprite
        // unchanged.
        if (language == 1)
        {
            F35.GetComponent<SpriteRenderer>().sprite = ENG[36];
        }
        if (language == 2)
        {
            F35.GetComponent<SpriteRenderer>().sprite = RU[33];
        }
    }

    void Update() {
        // Time.deltaTime follows Time.timeScale, so the 3-second countdown stops while the time
        // scale is 0.
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            F35.SetActive(false);

        }
    }
}
