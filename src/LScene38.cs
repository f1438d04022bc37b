/*
 * Shows the F38 sprite in the language saved under the Language preference and hides it three
 * seconds after the scene starts.
 */
using UnityEngine;

public class LScene38 : MonoBehaviour
{
    GameObject F38;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    float Timer = 3;

    // Use this for initialization
    void Start()
    {
        F38 = GameObject.Find("F38");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        // A Language value of 1 takes the sprite from the ENG atlas and 2 from RU; any other value
        // leaves the sprite already set in the scene.
        if (language == 1)
        {
            F38.GetComponent<SpriteRenderer>().sprite = ENG[42];
        }
        if (language == 2)
        {
            F38.GetComponent<SpriteRenderer>().sprite = RU[38];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down from 3 in scaled time; once it reaches zero, F38 is deactivated again on
        // every later frame.
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            F38.SetActive(false);
        }
    }
}
