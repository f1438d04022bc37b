/*
 * Runs a guess-the-column round. A random number from 1 to 3 picks the winning column, and Update
 * places KidGirl at a spot tied to that number on every frame. Clicking the winning column opens
 * the door and, one second later, moves NextLevel to the origin. Clicking a wrong column vibrates
 * the device, plays a laugh, sets the girl's animation flag and draws a new number, which moves
 * her. Clicking NextLevel fades the screen out, and two seconds later the scene calls Appodeal's
 * show, saves CurrentLevel 32 and loads Scene30Water.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene29Controll : MonoBehaviour
{
    private int RandomInt;

    private GameObject KidGirl;
    private GameObject Column1, Column2, Column3;

    private Vector2 GirlPos1 = new Vector2(-3.4f, -0.56f);
    private Vector2 GirlPos2 = new Vector2(-0.8f, -0.56f);
    private Vector2 GirlPos3 = new Vector2(1.86f, -0.56f);
    private Animator KidGirlAnim;

    private GameObject Door;
    private Animator DoorAnim;

    private GameObject NextLevel;

    private AudioSource Source29;
    private AudioClip GirlLaugh;
    private AudioSource Source29I;
    private AudioClip StoneLoop;

    private Animator DarkEffectAnim;

    /// <summary>
    /// Ensures the stone sound starts only on the first correct click.
    /// </summary>
    private bool ok1;

    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source29 = GameObject.Find("Source29").GetComponent<AudioSource>();
        GirlLaugh = Resources.Load<AudioClip>("Audio/Sound/GirlLaugh");
        Source29I = GameObject.Find("Source29I").GetComponent<AudioSource>();
        StoneLoop = Resources.Load<AudioClip>("Audio/Sound/StoneLoop");

        NextLevel = GameObject.Find("NextLevel");

        DoorAnim = GameObject.Find("Door").GetComponent<Animator>();
       
        KidGirl = GameObject.Find("KidGirl");
        KidGirlAnim = GameObject.Find("KidGirl").GetComponent<Animator>();

        Column1 = GameObject.Find("Column1");
        Column2 = GameObject.Find("Column2");
        Column3 = GameObject.Find("Column3");

        // Random.Range with int arguments excludes the upper bound, so the result is 1, 2 or 3.
        RandomInt = Random.Range(1, 4);
    }

    void Update()
    {
        // Value 1 puts the girl at GirlPos2 (x = -0.8) and makes Column1 the winner. Value 2 puts
        // her at GirlPos3 (x = 1.86) for Column2, and value 3 puts her at GirlPos1 (x = -3.4) for
        // Column3.
        if (RandomInt == 1)
        {
            KidGirl.transform.position = GirlPos2;
        }
        if (RandomInt == 2)
        {
            KidGirl.transform.position = GirlPos3;
        }
        if (RandomInt == 3)
        {
            KidGirl.transform.position = GirlPos1;
        }

        Vector2 TouchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool TouchCoulumn1 = Column1.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchCoulumn1 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            if(RandomInt==1)
            {
                FinishOk();
            }
            // FinishOk does not change RandomInt, so exactly one of these two branches runs for a
            // click.
            if(RandomInt!=1)
            {
                Handheld.Vibrate();
                Source29.clip = GirlLaugh;
                Source29.Play();
                KidGirlAnim.SetBool("_play", true);
                // The new draw can repeat the old value, with a one-in-three chance, in which case
                // the girl stays where she is.
                RandomVoid();
            }
        }
        bool TouchCoulumn2 = Column2.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchCoulumn2 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            if (RandomInt == 2)
            {
                FinishOk();
            }
            if (RandomInt != 2)
            {
                Handheld.Vibrate();
                Source29.clip = GirlLaugh;
                Source29.Play();
                KidGirlAnim.SetBool("_play", true);
                RandomVoid();
            }
        }
        bool TouchCoulumn3 = Column3.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchCoulumn3 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            if (RandomInt == 3)
            {
                FinishOk();
            }
            if (RandomInt != 3)
            {
                Handheld.Vibrate();
                Source29.clip = GirlLaugh;
                Source29.Play();
                KidGirlAnim.SetBool("_play", true);
                RandomVoid();
            }
        }
        bool TouchNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2f);
        }
    }
    void NextLevelVoid()
    {
        // Appodeal.show is called before progress is saved and the next scene loads.
        AppodealAds.Unity.Api.Appodeal.show(1);
        PlayerPrefs.SetInt("CurrentLevel", 32);
        SceneManager.LoadScene("Scene30Water");
    }
    void FinishOk()
    {
        // The stone sound starts once, but the door flag and the delayed NowRlyFinish are issued
        // again on every correct click.
        if(ok1==false)
        {
            ok1 = true;
            Source29I.clip = StoneLoop;
            Source29I.Play();
        }
        DoorAnim.SetBool("play", true);
        Invoke("NowRlyFinish", 1f);
    }
    void NowRlyFinish()
    {
        // Places NextLevel at the world origin, where the click test in Update can hit it.
        NextLevel.transform.position = new Vector2(0, 0);
    }
    void RandomVoid()
    {
        // Uses the same 1–3 range as Start. Update moves the girl to match on the next frame.
        RandomInt = Random.Range(1, 4);
    }
}
