/*
 * Shows the F27 sprite for three seconds. Start picks an English or Russian sprite from the loaded
 * atlases by the saved Language preference (1 or 2; any other value keeps the scene's sprite), and
 * Update counts the timer down and then hides F27.
 */
using UnityEngine;

public class LScene26 : MonoBehaviour
{
    GameObject F27;
    Sprite[] RU;
    Sprite[] ENG;
    int language;

    private float Timer = 3f;

    // Use this for initialization
    void Start()
    {
        F27 = GameObject.Find("F27");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        if (language == 1)
        {
            F27.GetComponent<SpriteRenderer>().sprite = ENG[20];
        }
        if (language == 2)
        {
            F27.GetComponent<SpriteRenderer>().sprite = RU[17];
        }
    }

    // Update is called once per frame
    void Update()
    {
        Timer = Timer - Time.deltaTime;
        if (Timer <= 0)
        {
            F27.SetActive(false);
        }
    }
}
