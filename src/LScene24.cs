/*
 * Shows the F25 sprite for three seconds. Start picks an English or Russian sprite from the loaded
 * atlases by the saved Language preference (1 or 2; any other value keeps the scene's sprite), and
 * Update counts the timer down and then hides F25.
 */
using UnityEngine;

public class LScene24 : MonoBehaviour
{
    GameObject F25;
    Sprite[] RU;
    Sprite[] ENG;
    int language;

    private float Timer = 3f;

    // Use this for initialization
    void Start()
    {
        F25 = GameObject.Find("F25");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        if (language == 1)
        {
            F25.GetComponent<SpriteRenderer>().sprite = ENG[16];
        }
        if (language == 2)
        {
            F25.GetComponent<SpriteRenderer>().sprite = RU[15];
        }
    }

    // Update is called once per frame
    void Update()
    {
        Timer = Timer - Time.deltaTime;
        if (Timer <= 0)
        {
            F25.SetActive(false);
        }
    }
}
