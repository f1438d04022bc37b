/*
 * Runs a three-lever puzzle. Each click on Put1, Put2 or Put3 plays a mechanical sound and moves
 * that lever to its next position, shown by activating one of its three PH objects. Every frame,
 * Update handles clicks and then applies each lever's current position. When all three levers show
 * their second position, OffAll is scheduled once: it hides the spears, moves the levers and hands
 * to x = -100, and places NextLevel at the origin. Clicking NextLevel fades the DarkEffect out and
 * loads 27HallwayNight two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene26Controll : MonoBehaviour {

    private GameObject Put1;
    private GameObject PH1Pos1, PH1Pos2, PH1Pos3;
    /// <summary>
    /// Counts clicks on lever 1. Between frames it stays in 0..2, because Update resets it as soon
    /// as it reaches 3.
    /// </summary>
    private int P1;

    private GameObject Put2;
    private GameObject PH2Pos1, PH2Pos2, PH2Pos3;
    private int P2;

    private GameObject Put3;
    private GameObject PH3Pos1, PH3Pos2, PH3Pos3;
    private int P3;

    /// <summary>
    /// Latches once the winning combination is seen, so OffAll is invoked a single time even though
    /// the check runs every frame.
    /// </summary>
    private bool goFinish;

    private GameObject SpearSmall, SpearBig;
    private GameObject PutHand1, PutHand2, PutHand3;

    private GameObject NextLevel;

    private AudioSource Source26;
    private AudioClip Mechanic;

    private Animator DarkEffectAnim;

    void Start ()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source26 = GameObject.Find("Source26").GetComponent<AudioSource>();
        Mechanic = Resources.Load<AudioClip>("Audio/Sound/Mechanic");

        PutHand1 = GameObject.Find("PutHand1");
        PutHand2 = GameObject.Find("PutHand2");
        PutHand3 = GameObject.Find("PutHand3");

        NextLevel = GameObject.Find("NextLevel");

        SpearSmall = GameObject.Find("SpearSmall");
        SpearBig = GameObject.Find("SpearBig");

        Put1 = GameObject.Find("Put1");
        // All three PH objects of a lever are found before any of them is deactivated, because
        // GameObject.Find only returns active objects.
        PH1Pos1 = GameObject.Find("PH1Pos1");
        PH1Pos2 = GameObject.Find("PH1Pos2");
        PH1Pos3 = GameObject.Find("PH1Pos3");
        // Each lever starts at a different position: lever 1 at position 1, lever 2 at position 2
        // and lever 3 at position 3.
        PH1Pos2.SetActive(false);
        PH1Pos3.SetActive(false);

        Put2 = GameObject.Find("Put2");
        PH2Pos1 = GameObject.Find("PH2Pos1");
        PH2Pos2 = GameObject.Find("PH2Pos2");
        PH2Pos3 = GameObject.Find("PH2Pos3");
        PH2Pos1.SetActive(false);
        PH2Pos3.SetActive(false);

        Put3 = GameObject.Find("Put3");
        PH3Pos1 = GameObject.Find("PH3Pos1");
        PH3Pos2 = GameObject.Find("PH3Pos2");
        PH3Pos3 = GameObject.Find("PH3Pos3");
        PH3Pos2.SetActive(false);
        PH3Pos1.SetActive(false);
    }
	
	
	void Update ()
    {
        // The click position is converted to world space once and reused for every sprite-bounds
        // test in this frame.
        Vector2 TouchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool TouchPut1 = Put1.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        // A click counts only on the frame the button goes down, inside Put1's sprite bounds, and
        // while Time.timeScale is exactly 1.
        if (TouchPut1 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source26.clip = Mechanic;
            Source26.Play();
            P1++;
        }
        // When P1 is 0 no block runs, so the last position stays visible. Lever 1 cycles Pos1 →
        // Pos2 → Pos3 → Pos1, and the third click both shows Pos1 and resets P1 to 0.
        if (P1 == 1)
        {
            PH1Pos1.SetActive(false);
            PH1Pos2.SetActive(true);
            PH1Pos3.SetActive(false);
        }
        if (P1==2)
        {
            PH1Pos1.SetActive(false);
            PH1Pos2.SetActive(false);
            PH1Pos3.SetActive(true);
        }
        if (P1 == 3)
        {
            PH1Pos1.SetActive(true);
            PH1Pos2.SetActive(false);
            PH1Pos3.SetActive(false);
            P1 = 0;
        }


        bool TouchPut2 = Put2.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchPut2 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source26.clip = Mechanic;
            Source26.Play();
            P2++;
        }
        // Lever 2 starts showing Pos2 with P2 = 0. Clicks then show Pos1, Pos2 and Pos3 (with P2
        // reset), after which the cycle repeats from Pos1.
        if (P2 == 1)
        {
            PH2Pos1.SetActive(true);
            PH2Pos2.SetActive(false);
            PH2Pos3.SetActive(false);
        }
        if (P2 == 2)
        {
            PH2Pos1.SetActive(false);
            PH2Pos2.SetActive(true);
            PH2Pos3.SetActive(false);
        }
        if (P2 == 3)
        {
            PH2Pos1.SetActive(false);
            PH2Pos2.SetActive(false);
            PH2Pos3.SetActive(true);
            P2 = 0;
        }



        bool TouchPut3 = Put3.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchPut3 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source26.clip = Mechanic;
            Source26.Play();
            P3++;
        }
        // Lever 3 starts on Pos3. Clicks show Pos1, then Pos2, then Pos3 again (with P3 reset).
        if (P3 == 1)
        {
            PH3Pos1.SetActive(true);
            PH3Pos2.SetActive(false);
            PH3Pos3.SetActive(false);
        }
        if (P3 == 2)
        {
            PH3Pos1.SetActive(false);
            PH3Pos2.SetActive(true);
            PH3Pos3.SetActive(false);
        }
        if (P3 == 3)
        {
            PH3Pos1.SetActive(false);
            PH3Pos2.SetActive(false);
            PH3Pos3.SetActive(true);
            P3 = 0;
        }


        // Starting from the initial layout, one click on Put1 and two clicks on Put3 meet this
        // condition, since lever 2 already shows Pos2.
        if (PH3Pos2.activeInHierarchy==true && PH1Pos2.activeInHierarchy == true && PH2Pos2.activeInHierarchy == true && goFinish==false)
        {
            goFinish = true;
            // OffAll runs half a second after the winning combination appears.
            Invoke("OffAll", 0.5f);
        }
        bool TouchNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            // The scene load waits 2 seconds after the fade-out flags are set.
            Invoke("NextLevelVoid", 2f);
        }


    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 311);
        SceneManager.LoadScene("27HallwayNight");
    }
    void OffAll()
    {
        SpearBig.SetActive(false);
        SpearSmall.SetActive(false);
        // These objects are moved to x = -100 rather than deactivated, so they stay active and the
        // per-frame calls on Put1–Put3 in Update keep working.
        PutHand1.transform.position = new Vector2(-100, 0);
        PutHand2.transform.position = new Vector2(-100, 0);
        PutHand3.transform.position = new Vector2(-100, 0);

        Put1.transform.position = new Vector2(-100, 0);
        Put2.transform.position = new Vector2(-100, 0);
        Put3.transform.position = new Vector2(-100, 0);

        // Places NextLevel at the world origin, where the click test in Update can hit it.
        NextLevel.transform.position = new Vector2(0, 0);
    }
}
