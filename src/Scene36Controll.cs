/*
 * Runs a room where clicking the hammer plays its animation, and half a second later swaps it for
 * a HammerItem that follows the mouse while held and snaps back when released. Once all five
 * mirrors are active at the same time, NextLevel moves into view after one second. Clicking
 * NextLevel fades the screen out, then saves progress and loads the clock room two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene36Controll : MonoBehaviour
{
    GameObject Mirror1, Mirror2, Mirror3, Mirror4, Mirror5;
    GameObject Hammer;
    Animator HammerAnim;
    GameObject HammerItem;
    private bool drag;
    private Vector2 HammerItemPos;
    private bool GoFinish;
    GameObject NextLevel;
    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        NextLevel = GameObject.Find("NextLevel");

        Mirror1 = GameObject.Find("Mirror1");
        Mirror2 = GameObject.Find("Mirror2");
        Mirror3 = GameObject.Find("Mirror3");
        Mirror4 = GameObject.Find("Mirror4");
        Mirror5 = GameObject.Find("Mirror5");

        // All five mirrors start hidden, so the finish check below cannot pass until each one has
        // been switched on again.
        Mirror1.SetActive(false);
        Mirror2.SetActive(false);
        Mirror3.SetActive(false);
        Mirror4.SetActive(false);
        Mirror5.SetActive(false);

        Hammer = GameObject.Find("Hammer");
        HammerAnim = GameObject.Find("Hammer").GetComponent<Animator>();
        HammerItem = GameObject.Find("HammerItem");
        HammerItem.SetActive(false);
        // The position is read after deactivation, which does not move the object; the item is
        // held at this spot every frame it is not dragged.
        HammerItemPos = HammerItem.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // World-space mouse position used by every click test below; a click only counts inside
        // the sprite bounds and when Time.timeScale is exactly 1.
        Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (Hammer.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    HammerAnim.SetBool("play", true);
                    Invoke("OffHammer", 0.5f);
                }
        }

        if (HammerItem.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    drag = true;
                }
                // A release only clears drag while the cursor is inside the item's bounds; the
                // item follows the cursor, so this is normally the case.
                if (Input.GetMouseButtonUp(0))
                {
                    drag = false;
                }
            }
        }

        if (drag == true)
        {
            HammerItem.transform.position = new Vector3((Camera.main.ScreenToWorldPoint(Input.mousePosition)).x, (Camera.main.ScreenToWorldPoint(Input.mousePosition)).y, 0);
        }

        if (drag == false)
        {
            // Without a drag, the item is pulled back to its start position on every frame.
            HammerItem.transform.position = HammerItemPos;
        }

        // GoFinish makes sure FinishLevel is scheduled only once, on the first frame all five
        // mirrors are active.
        if (Mirror1.activeInHierarchy && Mirror2.activeInHierarchy && Mirror3.activeInHierarchy && Mirror4.activeInHierarchy && Mirror5.activeInHierarchy && GoFinish == false)
        {
            GoFinish = true;
            Invoke("FinishLevel", 1);
        }

        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    DarkEffectAnim.SetBool("In", false);
                    DarkEffectAnim.SetBool("Out", true);
                    // The load is delayed 2 seconds while the Out fade plays; every further click
                    // during that time schedules another call.
                    Invoke("NextLevelVoid", 2);
                }
        }
    }

    void NextLevelVoid()
    {
        // Saves CurrentLevel 39 before loading 37ClockRoom.
        PlayerPrefs.SetInt("CurrentLevel", 39);
        SceneManager.LoadScene("37ClockRoom");
    }

    void FinishLevel()
    {
        // FinishLevel only moves NextLevel to (3.5, 0); from then on, clicks are tested against
        // its new bounds.
        NextLevel.transform.position = new Vector2(3.5f, 0);
    }
    void OffHammer()
    {
        // The hammer is moved far away to x -100 and disabled, and the draggable HammerItem takes
        // its place.
        Hammer.transform.position = new Vector2(-100f, 0);
        Hammer.SetActive(false);
        HammerItem.SetActive(true);
    }
}
