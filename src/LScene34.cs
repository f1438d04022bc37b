/*
 * Sets the F34 sprite from the English or Russian atlas according to the saved Language value. It
 * then deactivates F34 once 3 seconds of scaled time have passed since the scene started.
 */
using UnityEngine;

public class LScene34 : MonoBehaviour {

    private GameObject F34;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    private float Timer = 3f;

    void Start() {

        F34 = GameObject.Find("F34");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");
        // Values other than 1 or 2, including GetInt's default of 0 when the key is missing, keep
        // the sprite already assigned.
        if (language == 1)
        {
            F34.GetComponent<SpriteRenderer>().sprite = ENG[34];
        }
        if (language == 2)
        {
            F34.GetComponent<SpriteRenderer>().sprite = RU[31];
        }
    }

    void Update() {
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            // After the deadline this runs every frame; deactivating an already inactive object
            // has no further effect.
            F34.SetActive(false);

        }
    }
}
