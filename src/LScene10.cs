/*
 * Shows a localized caption on F11 for three seconds. Start sets ENG[25] for language 1 or RU[22]
 * for language 2, and Update hides F11 once the countdown reaches zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LScene10 : MonoBehaviour
{

  GameObject F11;
  Sprite[] RU;
  Sprite[] ENG;
  int language;

  float Timer = 3;
  void Start()
  {
    F11 = GameObject.Find("F11");
    RU = Resources.LoadAll<Sprite>("Atlases/RU");
    ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
    language = PlayerPrefs.GetInt("Language");

    if (language == 1)
    {
      F11.GetComponent<SpriteRenderer>().sprite = ENG[25];
    }

    if (language == 2)
    {
      F11.GetComponent<SpriteRenderer>().sprite = RU[22];
    }
  }

  void Update()
  {
    Timer -= Time.deltaTime;
    if (Timer <= 0)
    {
      F11.SetActive(false);
    }
  }
}
