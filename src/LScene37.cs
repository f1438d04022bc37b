/*
 * Shows the F37 sprite in the language saved under the Language preference and hides it three
 * seconds after the scene starts.
 */
using UnityEngine;

public class LScene37 : MonoBehaviour
{
    GameObject F37;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    float Timer = 3;

    // Use this for initialization
    void Start()
    {
        F37 = GameObject.Find("F37");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        // A Language value of 1 takes the sprite from the ENG atlas and 2 from RU; any other value
        // leaves the sprite already set in the scene.
        if (language == 1)
        {
            F37.GetComponent<SpriteRenderer>().sprite = ENG[40];
        }
        if (language == 2)
        {
            F37.GetComponent<SpriteRenderer>().sprite = RU[37];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down from 3 in scaled time; once it reaches zero, F37 is deactivated again on
        // every later frame.
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            F37.SetActive(false);
        }
    }
}
