/*
 * Plays a timed three-panel intro comic. Start finds panels F0, F1 and F2, hides the last two and
 * gives each a sprite from the atlas that matches the saved Language (1 is ENG, 2 is RU, and other
 * values keep the scene's sprites). Update swaps F0 for F1 at 9 seconds and F1 for F2 at 18
 * seconds, then loads 1CarScene after 29 seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ComicsControll : MonoBehaviour
{
    float Timer = 29;
    
    int language;
     Sprite[] RU;
     Sprite[] ENG;
    GameObject F0;
     GameObject F1;
     GameObject F2;
     float TimerToShow;
    int ConvertToInt;

    void Start()
    {
        
        // GameObject.Find returns only active objects, so all three panels are looked up before F1
        // and F2 are hidden.
        F0 = GameObject.Find("F0");
        F1 = GameObject.Find("F1");
        F2 = GameObject.Find("F2");
        F1.SetActive(false);
        F2.SetActive(false);
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        if (language == 1)
        {
            F0.GetComponent<SpriteRenderer>().sprite = ENG[0];
            F1.GetComponent<SpriteRenderer>().sprite = ENG[3];
            F2.GetComponent<SpriteRenderer>().sprite = ENG[6];
        }

        if (language == 2)
        {
            F0.GetComponent<SpriteRenderer>().sprite = RU[0];
            F1.GetComponent<SpriteRenderer>().sprite = RU[3];
            F2.GetComponent<SpriteRenderer>().sprite = RU[6];
        }
    }


    void Update()
    {
        TimerToShow += Time.deltaTime;

        // Flooring holds each switch for a whole second, so any time from 9.0 to 9.99 gives 9.
        ConvertToInt = Mathf.FloorToInt(TimerToShow);

        if (ConvertToInt == 9) {
            F0.SetActive(false);
            F1.SetActive(true);
        }
          if (ConvertToInt == 18) {
            F1.SetActive(false);
            F2.SetActive(true);
        }
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            SceneManager.LoadScene("1CarScene");
        }

    }
}
