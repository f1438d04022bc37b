/*
 * Runs the attic. Clicking the album plays its animation and then reveals AlbomItem; clicking that
 * opens the ShowAlbom view, which can be closed after two seconds, and closing it turns on the
 * draggable AlbomItem2. AlbomTrigger calls DoorsToCenter to move the doors to the origin, and
 * clicking the doors fades out and loads the last scene. canuse and canclose hold back each step
 * until its delay has passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene39Controll : MonoBehaviour
{
    GameObject Albom;
    Animator AlbomAnim;
    GameObject AlbomItem;
    private Vector2 AlbomItem2Pos;
    GameObject AlbomItem2;
    private bool canuse;
    GameObject ShowAlbom;
    private bool drag;
    private bool canclose;
    GameObject Doors;
    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Doors = GameObject.Find("Doors");
        ShowAlbom = GameObject.Find("ShowAlbom");
        // Each object is found before it is hidden, because GameObject.Find returns only active
        // objects.
        ShowAlbom.SetActive(false);
        Albom = GameObject.Find("Albom");
        AlbomAnim = GameObject.Find("Albom").GetComponent<Animator>();
        AlbomItem = GameObject.Find("AlbomItem");
        AlbomItem.SetActive(false);
        AlbomItem2 = GameObject.Find("AlbomItem2");
        // The start position is saved before hiding; whenever AlbomItem2 is not being dragged, it
        // is held at this spot on every frame.
        AlbomItem2Pos = AlbomItem2.transform.position;
        AlbomItem2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Every click restarts the animation and schedules another OffAlbom; after the first one,
        // the album sits off-screen at x -100.
        if (Albom.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    AlbomAnim.SetBool("play", true);
                    Invoke("OffAlbom", 0.5f);
                }
        }
        if (AlbomItem.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    // canuse turns true only in OffAlbom, so a click on the item before that does
                    // nothing.
                    if (canuse == true)
                    {
                        ShowAlbom.SetActive(true);
                        // canclose becomes true two seconds after the first opening; until then,
                        // clicks on the view are ignored.
                        Invoke("CanCloseShowAlbom", 2);
                    }
                }
        }
        if (ShowAlbom.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    if (canclose == true)
                    {
                        // ShowAlbom is moved away instead of being disabled, so it stays active in
                        // the hierarchy, which LScene39 checks.
                        ShowAlbom.transform.position = new Vector2(-100f, 0);
                        AlbomItem.transform.position = new Vector2(-100f, 0);
                        AlbomItem.SetActive(false);
                        AlbomItem2.SetActive(true);
                    }
                }
        }

        if (AlbomItem2.GetComponent<SpriteRenderer>().bounds.Contains(wp))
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
            AlbomItem2.transform.position = new Vector3((Camera.main.ScreenToWorldPoint(Input.mousePosition)).x, (Camera.main.ScreenToWorldPoint(Input.mousePosition)).y, 0);
        }

        if (drag == false)
        {
            // Without a drag, AlbomItem2 snaps back to its saved start position.
            AlbomItem2.transform.position = AlbomItem2Pos;
        }

        // Doors respond to clicks wherever they are; DoorsToCenter is the only code here that
        // moves them.
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    DarkEffectAnim.SetBool("In", false);
                    DarkEffectAnim.SetBool("Out", true);
                    Invoke("NextLevelVoid", 2);
                }
        }

    }

    void NextLevelVoid()
    {
        // Saves CurrentLevel 42 before loading 40LastSceneDie.
        PlayerPrefs.SetInt("CurrentLevel", 42);
        SceneManager.LoadScene("40LastSceneDie");
    }

    /// <summary>
    /// Called by AlbomTrigger; it moves Doors to the world origin.
    /// </summary>
    public void DoorsToCenter()
    {
        Doors.transform.position = new Vector2(0, 0);
    }

    void CanCloseShowAlbom()
    {
        canclose = true;
    }

    /// <summary>
    /// Moves the album far away to x -100 instead of disabling it, then shows AlbomItem and allows
    /// it to be clicked.
    /// </summary>
    void OffAlbom()
    {
        Albom.transform.position = new Vector2(-100f, 0);
        AlbomItem.SetActive(true);
        canuse = true;
    }
}
