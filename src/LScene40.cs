/*
 * Sets the sprite on the object named F40 from a language atlas loaded from Resources, then hides
 * F40 once three seconds of frame time have passed.
 */
using UnityEngine;

public class LScene40 : MonoBehaviour {

    private GameObject F40;
    private Sprite[] RU;
    private Sprite[] ENG;

    private int language;
    float Timer = 3f;

    // Perfoms when Scene is Loaded
    void Start ()
    {
        F40 = GameObject.Find("F40");

        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

        language = PlayerPrefs.GetInt("Language");

            // Only language 1 (ENG) and 2 (RU) change the sprite; the PlayerPrefs default 0 leaves
            // it as placed.
            if (language == 1)
            {
                F40.GetComponent<SpriteRenderer>().sprite = ENG[5];
            }

            if (language == 2)
            {
                F40.GetComponent<SpriteRenderer>().sprite = RU[5];
            }

        
    }
	
	// Hides the indicator once the timer runs out
	void Update ()
    {
        Timer = Timer - Time.deltaTime;

        if(Timer <= 0)
        {
            F40.SetActive(false);
        }
    }
}
