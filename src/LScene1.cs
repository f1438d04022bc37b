/*
 * Shows a localized caption on F3 for three seconds. Start sets ENG[9] for language 1 or RU[8] for
 * language 2, and Update hides F3 once the countdown reaches zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LScene1 : MonoBehaviour
{

  GameObject F3;
  Sprite[] RU;
  Sprite[] ENG;
  int language;

  float Timer = 3;
  void Start()
  {
    F3 = GameObject.Find("F3");
    RU = Resources.LoadAll<Sprite>("Atlases/RU");
    ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
    language = PlayerPrefs.GetInt("Language");

    if (language == 1)
    {
      F3.GetComponent<SpriteRenderer>().sprite = ENG[9];
    }

    if (language == 2)
    {
      F3.GetComponent<SpriteRenderer>().sprite = RU[8];
    }
  }

  void Update()
  {
    Timer -= Time.deltaTime;
    if (Timer <= 0)
    {
      F3.SetActive(false);
    }
  }
}
