/*
 * Runs the clock puzzle. The four buttons must be pressed in the order B1, B3, B2, B4; each press
 * adds to numb, and a delayed check compares numb with that button's slot. A correct fourth press
 * locks the buttons and lets the clock be opened. The two hands can then be taken only while their
 * trigger flags, set by SmallArrowTrigger and BigArrowTrigger, are true. Once both hand items are
 * showing, the clock closes and DoorClock appears; clicking the door fades out and loads the attic
 * stair scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene37Controll : MonoBehaviour
{
    GameObject B1, B2, B3, B4;
    Animator B1Anim, B2Anim, B3Anim, B4Anim;
    GameObject B1True, B1False;
    GameObject B2True, B2False;
    GameObject B3True, B3False;
    GameObject B4True, B4False;
    /// <summary>
    /// Counts the presses in the current attempt; a wrong check resets it to 0, and the correct
    /// sequence drives it 1, 2, 3, 4.
    /// </summary>
    public int numb;
    /// <summary>
    /// All four flags turn true once the puzzle is solved; from then on they block any more button
    /// presses.
    /// </summary>
    private bool can1, can2, can3, can4;
    /// <summary>
    /// Only a correct fourth press sets rightorder; nothing in this class clears it.
    /// </summary>
    private bool rightorder;
    GameObject BigArrow, SmallArrow;
    Animator BigArrowAnim, SmallArrowAnim;
    GameObject ClockItem;
    private bool canuseclock;
    GameObject Clock;
    GameObject BigArrow2, SmallArrow2;
    GameObject SmallArrowItem2, BigArrowItem2;
    /// <summary>
    /// Public so the trigger scripts can set them; each is true only while its hand overlaps the
    /// matching trigger.
    /// </summary>
    public bool SmallBool, BigBool;
    GameObject DoorClock;
    /// <summary>
    /// nowfinish enables the door once Chototam has run; againbool makes the closing sequence start
    /// only once.
    /// </summary>
    private bool nowfinish;
    private bool againbool;
    private AudioSource Source37;
    private AudioClip Shestrena, ClockClip;
    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source37 = GameObject.Find("Source37").GetComponent<AudioSource>();
        // Shestrena plays on every button press; ClockClip later takes over the same source with
        // looping turned on.
        Shestrena = Resources.Load<AudioClip>("Audio/Sound/Mec2");
        ClockClip = Resources.Load<AudioClip>("Audio/Sound/Clock");

        DoorClock = GameObject.Find("DoorClock");
        // DoorClock starts hidden and is only shown again by Chototam.
        DoorClock.SetActive(false);

        BigArrow2 = GameObject.Find("BigArrow2");
        SmallArrow2 = GameObject.Find("SmallArrow2");
        SmallArrowItem2 = GameObject.Find("SmallArrowItem2");
        BigArrowItem2 = GameObject.Find("BigArrowItem2");
        SmallArrowItem2.SetActive(false);
        BigArrowItem2.SetActive(false);

        Clock = GameObject.Find("Clock");
        Clock.SetActive(false);
        ClockItem = GameObject.Find("ClockItem");

        BigArrow = GameObject.Find("BigArrow");
        BigArrowAnim = GameObject.Find("BigArrow").GetComponent<Animator>();
        SmallArrow = GameObject.Find("SmallArrow");
        SmallArrowAnim = GameObject.Find("SmallArrow").GetComponent<Animator>();

        // Each button has a True and a False indicator; both start hidden, and a check shows one
        // of them for 0.2 seconds.
        B1 = GameObject.Find("B1");
        B1Anim = GameObject.Find("B1").GetComponent<Animator>();
        B1True = GameObject.Find("B1True");
        B1False = GameObject.Find("B1False");
        B1True.SetActive(false);
        B1False.SetActive(false);

        B2 = GameObject.Find("B2");
        B2Anim = GameObject.Find("B2").GetComponent<Animator>();
        B2True = GameObject.Find("B2True");
        B2False = GameObject.Find("B2False");
        B2True.SetActive(false);
        B2False.SetActive(false);

        B3 = GameObject.Find("B3");
        B3Anim = GameObject.Find("B3").GetComponent<Animator>();
        B3True = GameObject.Find("B3True");
        B3False = GameObject.Find("B3False");
        B3True.SetActive(false);
        B3False.SetActive(false);

        B4 = GameObject.Find("B4");
        B4Anim = GameObject.Find("B4").GetComponent<Animator>();
        B4True = GameObject.Find("B4True");
        B4False = GameObject.Find("B4False");
        B4True.SetActive(false);
        B4False.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // World-space mouse position shared by every click test below; a click only counts inside
        // the sprite bounds and when Time.timeScale is exactly 1.
        Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (B1.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    // numb goes up right away, but CheckButton1 runs 0.2 seconds later and reads
                    // numb as it is then; the press animation is turned off after 0.5 seconds.
                    if (can1 == false)
                    {
                        Source37.clip = Shestrena;
                        Source37.Play();
                        numb++;
                        Invoke("CheckButton1", 0.2f);
                        B1Anim.SetBool("play", true);
                        Invoke("OffAnimB1", 0.5f);
                    }
                }
        }
        // Same flow as B1; CheckButton2 accepts the press only as the third one.
        if (B2.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (can2 == false)
                    {
                        Source37.clip = Shestrena;
                        Source37.Play();
                        numb++;
                        Invoke("CheckButton2", 0.2f);
                        B2Anim.SetBool("play", true);
                        Invoke("OffAnimB2", 0.5f);
                    }
                }
        }
        // Same flow as B1; CheckButton3 accepts the press only as the second one.
        if (B3.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (can3 == false)
                    {
                        Source37.clip = Shestrena;
                        Source37.Play();
                        numb++;
                        Invoke("CheckButton3", 0.2f);
                        B3Anim.SetBool("play", true);
                        Invoke("OffAnimB3", 0.5f);
                    }
                }
        }
        // Same flow as B1; CheckButton4 accepts the press only as the fourth one and then sets
        // rightorder.
        if (B4.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (can4 == false)
                    {
                        Source37.clip = Shestrena;
                        Source37.Play();
                        numb++;
                        Invoke("CheckButton4", 0.2f);
                        B4Anim.SetBool("play", true);
                        Invoke("OffAnimB4", 0.5f);
                    }
                }
        }
        // Once the fourth press is checked right, this block runs every frame while numb stays at 4,
        // locking the buttons and keeping the hands animating.
        if (numb == 4 && rightorder)
        {
            can1 = true;
            can2 = true;
            can3 = true;
            can4 = true;
            canuseclock = true;
            BigArrowAnim.SetBool("play", true);
            SmallArrowAnim.SetBool("play", true);
        }
        // Until the puzzle is solved, a click here does nothing; after that, each click restarts
        // the looping clock sound and shows Clock.
        if (ClockItem.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (canuseclock == true)
                    {
                        Source37.clip = ClockClip;
                        Source37.loop = true;
                        Source37.Play();
                        Clock.SetActive(true);
                    }
                }
        }

        // The hand can be taken only while SmallBool is true, meaning the hand is still
        // overlapping SmallTrigger.
        if (SmallArrow2.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (canuseclock == true && SmallBool == true)
                    {
                        SmallArrow2.SetActive(false);
                        SmallArrowItem2.SetActive(true);
                    }
                }
        }
        // The same rule applies to the big hand through BigBool and BigTrigger.
        if (BigArrow2.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (canuseclock == true && BigBool == true)
                    {
                        BigArrow2.SetActive(false);
                        BigArrowItem2.SetActive(true);
                    }
                }
        }

        // The first frame both hand items are active, the source is muted and Chototam is
        // scheduled for one second later; againbool stops a second scheduling.
        if (BigArrowItem2.activeInHierarchy && SmallArrowItem2.activeInHierarchy && againbool == false)
        {
            againbool = true;
            Source37.mute = true;
            Invoke("Chototam", 1);
        }

        if (DoorClock.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    // The door ignores clicks until Chototam has set nowfinish.
                    if (nowfinish == true)
                    {
                        DarkEffectAnim.SetBool("In", false);
                        DarkEffectAnim.SetBool("Out", true);
                        Invoke("NextLevelVoid", 2);
                    }
                }
        }
    }

    void NextLevelVoid()
    {
        // Saves CurrentLevel 40 before loading 38AtticStair.
        PlayerPrefs.SetInt("CurrentLevel", 40);
        SceneManager.LoadScene("38AtticStair");
    }

    void Chototam()
    {
        Clock.SetActive(false);
        // ClockItem is moved far away to x -100 instead of being disabled, which puts it out of
        // reach of the click test.
        ClockItem.transform.position = new Vector2(-100f, 0);
        DoorClock.SetActive(true);
        nowfinish = true;
    }

    void OffAnimB1()
    {
        B1Anim.SetBool("play", false);
    }

    void OffAnimB2()
    {
        B2Anim.SetBool("play", false);
    }

    void OffAnimB3()
    {
        B3Anim.SetBool("play", false);
    }

    void OffAnimB4()
    {
        B4Anim.SetBool("play", false);
    }

    /// <summary>
    /// B1 is correct only as the first press of an attempt. Example: after a reset, pressing B1
    /// makes numb 1, so the check passes; pressing B2 first also makes numb 1, so CheckButton2,
    /// which wants 3, resets numb.
    /// </summary>
    void CheckButton1()
    {
        if (numb == 1)
        {
            CheckButton1OnTrue();
        }
        if (numb != 1)
        {
            CheckButton1OnFalse();
        }
    }

    void CheckButton1OnTrue()
    {
        B1True.SetActive(true);
        B1False.SetActive(false);
        Invoke("BackButton1", 0.2f);
    }
    void CheckButton1OnFalse()
    {
        B1True.SetActive(false);
        B1False.SetActive(true);
        // Resetting numb to 0 means the next press counts as press one of a new attempt.
        numb = 0;
        Invoke("BackButton1", 0.2f);
    }
    /// <summary>
    /// Hides both indicators 0.2 seconds after the check, which ends the flash.
    /// </summary>
    void BackButton1()
    {
        B1True.SetActive(false);
        B1False.SetActive(false);
    }


    /// <summary>
    /// B2 is correct as the third press, with numb at 3. A full solve runs B1 (1), B3 (2), B2 (3),
    /// B4 (4).
    /// </summary>
    void CheckButton2()
    {
        if (numb == 3)
        {
            CheckButton2OnTrue();
        }
        if (numb != 3)
        {
            CheckButton2OnFalse();
        }
    }

    void CheckButton2OnTrue()
    {
        B2True.SetActive(true);
        B2False.SetActive(false);
        Invoke("BackButton2", 0.2f);
    }
    void CheckButton2OnFalse()
    {
        B2True.SetActive(false);
        B2False.SetActive(true);
        // A wrong press throws away the whole attempt, including any presses that were already
        // correct.
        numb = 0;
        Invoke("BackButton2", 0.2f);
    }
    void BackButton2()
    {
        B2True.SetActive(false);
        B2False.SetActive(false);
    }

    /// <summary>
    /// B3 is correct only as the second press, with numb at 2.
    /// </summary>
    void CheckButton3()
    {
        if (numb == 2)
        {
            CheckButton3OnTrue();
        }
        if (numb != 2)
        {
            CheckButton3OnFalse();
        }
    }

    void CheckButton3OnTrue()
    {
        B3True.SetActive(true);
        B3False.SetActive(false);
        Invoke("BackButton3", 0.2f);
    }
    void CheckButton3OnFalse()
    {
        B3True.SetActive(false);
        B3False.SetActive(true);
        numb = 0;
        Invoke("BackButton3", 0.2f);
    }
    void BackButton3()
    {
        B3True.SetActive(false);
        B3False.SetActive(false);
    }

    /// <summary>
    /// B4 is correct only as the fourth press; a success sets rightorder, and with numb at 4 Update
    /// then unlocks the clock.
    /// </summary>
    void CheckButton4()
    {
        if (numb == 4)
        {
            CheckButton4OnTrue();
        }
        if (numb != 4)
        {
            CheckButton4OnFalse();
        }
    }

    void CheckButton4OnTrue()
    {
        // This is the only place that sets rightorder; the other buttons' true checks only flash
        // their indicator.
        rightorder = true;
        B4True.SetActive(true);
        B4False.SetActive(false);
        Invoke("BackButton4", 0.2f);
    }
    void CheckButton4OnFalse()
    {
        B4True.SetActive(false);
        B4False.SetActive(true);
        numb = 0;
        Invoke("BackButton4", 0.2f);
    }
    void BackButton4()
    {
        B4True.SetActive(false);
        B4False.SetActive(false);
    }
}
