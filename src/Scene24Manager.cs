/*
 * Runs the lock-and-boards puzzle scene. Clicking Lom or Key plays its animation and, half a
 * second later, moves it off screen and activates its draggable item. Each item follows the mouse
 * while held and snaps back otherwise. KeyTrigger and LomTrigger on those items open locks and
 * break boards. Once all three boards are inactive, NextLevel is moved on screen; clicking it
 * fades out and loads the next scene.
 */
using UnityEngine;

public class Scene24Manager : MonoBehaviour
{
    GameObject Lom;
    Animator LomAnim;
    GameObject LomItem;
    GameObject NextLevel;
    /// <summary>
    /// drag belongs to LomItem and drag2 to KeyItem. Each is set by a press over its item and
    /// cleared only by a release over that same item.
    /// </summary>
    bool drag = false;
    bool drag2 = false;
    Vector2 LomItemPos;

    GameObject Key;
    Animator KeyAnim;
    GameObject KeyItem;
    Vector2 KeyItemPos;

    GameObject WoodBoard1;
    GameObject WoodBoard2;
    GameObject WoodBoard3;
    bool GoFinish;
    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        WoodBoard1 = GameObject.Find("WoodBoard1");
        WoodBoard2 = GameObject.Find("WoodBoard2");
        WoodBoard3 = GameObject.Find("WoodBoard3");
        NextLevel = GameObject.Find("NextLevel");

        Lom = GameObject.Find("Lom");
        LomAnim = GameObject.Find("Lom").GetComponent<Animator>();
        NextLevel = GameObject.Find("NextLevel");
        LomItem = GameObject.Find("LomItem");

        // Start positions are recorded before the items are hidden, because Update puts each item
        // back there on every frame it isn't held.
        LomItemPos = LomItem.transform.position;
        LomItem.SetActive(false);

        Key = GameObject.Find("Key");
        KeyAnim = GameObject.Find("Key").GetComponent<Animator>();
        KeyItem = GameObject.Find("KeyItem");

        KeyItemPos = KeyItem.transform.position;
        KeyItem.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2);
        }

        bool hitLomItem = LomItem.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitLomItem && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                drag = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                drag = false;
            }
        }
        if (drag)
        {
            // The item is placed at the mouse's world x and y with z forced to 0, which keeps it
            // in the 2D plane.
            LomItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!drag)
        {
            LomItem.transform.position = LomItemPos;
        }

        bool hitLom = Lom.GetComponent<SpriteRenderer>().bounds.Contains (worldPosition);
        if (hitLom && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            LomAnim.SetBool("play", true);
            Invoke("ActiveLomItem", 0.5f);
        }

        bool hitKey = Key.GetComponent<SpriteRenderer>().bounds.Contains (worldPosition);
        if (hitKey && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            KeyAnim.SetBool("play", true);
            Invoke("ActiveKeyItem", 0.5f);
        }

        bool hitKeyItem = KeyItem.GetComponent<SpriteRenderer>().bounds.Contains (worldPosition);
        if (hitKeyItem && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                drag2 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                drag2 = false;
            }
        }
        if (drag2)
        {
            KeyItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!drag2)
        {
            KeyItem.transform.position = KeyItemPos;
        }

        // activeInHierarchy turns false once LomTrigger deactivates a board. The GoFinish flag
        // makes this fire only once, even though the condition stays true on every later frame.
        if (WoodBoard1.activeInHierarchy == false && WoodBoard2.activeInHierarchy == false && WoodBoard3.activeInHierarchy == false && GoFinish == false)
        {
            GoFinish = true;
            Invoke("GoFinishLevel", 0.5f);
        }
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 28);
        UnityEngine.SceneManagement.SceneManager.LoadScene("25GurgulieScene");
    }
    /// <summary>
    /// Brings NextLevel to the origin, where the click test in Update can now hit it.
    /// </summary>
    void GoFinishLevel()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }
    void ActiveKeyItem()
    {
        // The key is moved far off screen, out of reach of the click test on Key in Update.
        Key.transform.position = new Vector2(-100, 0);
        KeyItem.SetActive(true);
    }
    void ActiveLomItem()
    {
        Lom.transform.position = new Vector2(-100, 0);
        LomItem.SetActive(true);
    }
}
