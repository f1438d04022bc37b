/*
 * Reads the saved Language preference and shows F29 with a sprite from the English or Russian
 * atlas, then deactivates F29 after three seconds.
 */
using UnityEngine;

public class LScene29 : MonoBehaviour
{

    GameObject F29;
    Sprite[] RU;
    Sprite[] ENG;
    int language;

    float Timer = 3f;

    void Start()
    {
        F29 = GameObject.Find("F29");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

        language = PlayerPrefs.GetInt("Language");

        // Any other value keeps the sprite already set in the scene, including the 0 that
        // PlayerPrefs returns when the key is missing.
        if (language == 1)
        {
            F29.GetComponent<SpriteRenderer>().sprite = ENG[24];
        }
        else if (language == 2)
        {
            F29.GetComponent<SpriteRenderer>().sprite = RU[21];
        }
    }

    void Update()
    {
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            F29.SetActive(false);
        }
    }
}
