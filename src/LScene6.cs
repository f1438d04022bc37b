/*
 * Picks the sprite for the object named F8 from the ENG or RU Resources atlas by the saved
 * language, then deactivates F8 after three seconds.
 */
using UnityEngine;

public class LScene6 : MonoBehaviour {

    private GameObject F8;
    private Sprite[] RU;
    private Sprite[] ENG;

    private int language;
    float Timer = 3f;

    // Perfoms when Scene is Loaded
    void Start()
    {
        F8 = GameObject.Find("F8");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

        language = PlayerPrefs.GetInt("Language");

        if (language == 1)
        {
            F8.GetComponent<SpriteRenderer>().sprite = ENG[19];
        }

        if (language == 2)
        {
            F8.GetComponent<SpriteRenderer>().sprite = RU[41];
        }


    }

    // Hides the indicator once the timer runs out
    void Update()
    {
        // Timer keeps falling after it reaches zero, so SetActive(false) is called again on every
        // later frame.
        Timer = Timer - Time.deltaTime;

        if (Timer <= 0)
        {
            F8.SetActive(false);
        }
    }
}
