/*
 * Shows the F26 sprite for three seconds. Start picks an English or Russian sprite from the loaded
 * atlases by the saved Language preference (1 or 2; any other value keeps the scene's sprite), and
 * Update counts the timer down and then hides F26.
 */
using UnityEngine;

public class LScene25 : MonoBehaviour
{
    GameObject F26;
    Sprite[] RU;
    Sprite[] ENG;
    int language;

    private float Timer = 3f;

    // Use this for initialization
    void Start()
    {
        F26 = GameObject.Find("F26");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        if (language == 1)
        {
            F26.GetComponent<SpriteRenderer>().sprite = ENG[18];
        }
        if (language == 2)
        {
            F26.GetComponent<SpriteRenderer>().sprite = RU[16];
        }
    }

    // Update is called once per frame
    void Update()
    {
        Timer = Timer - Time.deltaTime;
        if (Timer <= 0)
        {
            F26.SetActive(false);
        }
    }
}
