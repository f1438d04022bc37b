/*
 * Keeps the F39 sprite hidden until ShowAlbom first becomes active. Half a second later it shows
 * F39 in the saved language, then hides it once a three second countdown runs out. Update watches
 * ShowAlbom, Invoke delays Ex, and Ex sets ok, which starts the countdown.
 */
using UnityEngine;

public class LScene39 : MonoBehaviour
{
    GameObject F39;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    float Timer = 3;
    GameObject ShowAlbom;
    bool ok, ok2;

    // Use this for initialization
    void Start()
    {
        ShowAlbom = GameObject.Find("ShowAlbom");
        F39 = GameObject.Find("F39");
        // F39 is found while still active and only then hidden, because GameObject.Find returns
        // only active objects.
        F39.SetActive(false);
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");

        if (language == 1)
        {
            F39.GetComponent<SpriteRenderer>().sprite = ENG[2];
        }
        if (language == 2)
        {
            F39.GetComponent<SpriteRenderer>().sprite = RU[2];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // ok2 makes this fire once, on the first frame ShowAlbom is active in the hierarchy, even
        // if ShowAlbom is hidden again later.
        if (ShowAlbom.activeInHierarchy && ok2 == false)
        {
            ok2 = true;
            Invoke("Ex", 0.5f);
        }
        // The countdown only starts after Ex has run, so F39 stays up for 3 seconds after it
        // appears.
        if (ok == true)
        {
            Timer -= Time.deltaTime;
            if (Timer <= 0)
            {
                F39.SetActive(false);
            }
        }
    }

    void Ex()
    {
        ok = true;
        F39.SetActive(true);
    }
}
