/*
 * Shows F22 with a sprite chosen by the saved Language preference, then hides it after three
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LScene19 : MonoBehaviour
{
  
    GameObject F22;

    Sprite[] RU;
    Sprite[] ENG;
    int language;
    float Timer = 3;

  void Start()
    {

     F22 = GameObject.Find("F22");

     RU = Resources.LoadAll<Sprite>("Atlases/RU");
     ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

     language = PlayerPrefs.GetInt("Language");
        // Values other than 1 or 2, including 0 when the key was never saved, keep F22's current
        // sprite.
        if (language == 1)
        {

            
            F22.GetComponent<SpriteRenderer>().sprite = ENG[10];
           
        }

        if (language == 2)
        {

            
            F22.GetComponent<SpriteRenderer>().sprite = RU[9];
           
        }

    }
    void Update()
    {
        Timer -= Time.deltaTime;

        if(Timer <= 0) {

            F22.SetActive(false);
            
        }

    }
   
}
