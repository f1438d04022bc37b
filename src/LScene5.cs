/*
 * Picks the sprite for the object named F7 from the ENG or RU Resources atlas by the saved
 * language, then deactivates F7 after three seconds.
 */
using UnityEngine;

public class LScene5 : MonoBehaviour {

    private GameObject F7;
    private Sprite[] RU;
    private Sprite[] ENG;

    private int language;
    float Timer = 3f;

    // Perfoms when Scene is Loaded
    void Start()
    {
        F7 = GameObject.Find("F7");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

        language = PlayerPrefs.GetInt("Language");

        // Values other than 1 or 2, such as the unset default 0, keep the sprite placed in the
        // scene.
        if (language == 1)
        {
            F7.GetComponent<SpriteRenderer>().sprite = ENG[17];
        }

        if (language == 2)
        {
            F7.GetComponent<SpriteRenderer>().sprite = RU[40];
        }


    }

    // Hides the indicator once the timer runs out
    void Update()
    {
        Timer = Timer - Time.deltaTime;

        if (Timer <= 0)
        {
            F7.SetActive(false);
        }
    }
}
