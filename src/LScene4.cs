/*
 * Shows the F6 sprite in the language saved under the Language preference and hides it three
 * seconds after the scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LScene4 : MonoBehaviour
{
    GameObject F6;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    float Timer = 3;

    // Use this for initialization
    void Start()
    {
        F6 = GameObject.Find("F6");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        // A Language value of 1 takes the sprite from the ENG atlas and 2 from RU; any other value
        // leaves the sprite as it is in the scene.
        if (language == 1)
        {
            F6.GetComponent<SpriteRenderer>().sprite = ENG[15];
        }
        if (language == 2)
        {
            F6.GetComponent<SpriteRenderer>().sprite = RU[14];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down from 3 in scaled time; once it reaches zero, F6 is deactivated again on
        // every later frame.
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            F6.SetActive(false);
        }
    }
}
