/*
 * Chooses the F36 sprite by the saved Language value, English for 1 and Russian for 2. It then
 * deactivates F36 once a 3-second scaled-time countdown started by Update runs out.
 */
using UnityEngine;

public class LScene36 : MonoBehaviour {
    private GameObject F36;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;

    float Timer = 3f;

    void Start() {

        F36 = GameObject.Find("F36");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");
        // Only 1 and 2 are handled; other values, including GetInt's 0 default, keep the current
        // sprite.
        if (language == 1)
        {
            F36.GetComponent<SpriteRenderer>().sprite = ENG[38];
        }
        if (language == 2)
        {
            F36.GetComponent<SpriteRenderer>().sprite = RU[36];
        }
    }

    void Update() {
        Timer -= Time.deltaTime;
        // The countdown keeps running past zero, so this branch repeats every later frame.
        if (Timer <= 0)
        {
            F36.SetActive(false);

        }
    }
}
