/*
 * Runs a scene where clicking LightItem plays its animation and, half a second later, swaps it for
 * a draggable inventory copy. The copy snaps back to its start whenever it is not dragged. When
 * GoFinish is raised, NextLevel is moved on screen; clicking it fades out through DarkEffect and
 * loads the next scene two seconds later.
 */
using UnityEngine;

public class Scene21Controll : MonoBehaviour
{
    GameObject LightItem;
    Animator LightAnim;
    GameObject Light;
    GameObject LightItemInventary;

    /// <summary>
    /// True while the inventory item follows the mouse. A press over the item sets it, and only a
    /// release that is also over the item clears it.
    /// </summary>
    bool drag = false;
    Vector2 LightItemPos;
    public bool GoFinish = false;
    GameObject NextLevel;

    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);
        NextLevel = GameObject.Find("NextLevel");
        LightItem = GameObject.Find("LightItem");
        LightAnim = GameObject.Find("LightItem").GetComponent<Animator>();

        LightItemInventary = GameObject.Find("LightItemInventary");

        // The start position is stored before the item is hidden, because Update returns the item
        // there on every frame it isn't dragged.
        LightItemPos = LightItemInventary.transform.position;
        LightItemInventary.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool hitLightItem = LightItem.GetComponent<SpriteRenderer>().bounds.Contains (worldPosition);
        // Clicks count only while Time.timeScale is exactly 1, so they are ignored while time is
        // paused or scaled.
        if (hitLightItem && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            LightAnim.SetBool("play", true);
            Invoke("OffLightItem", 0.5f);
        }
        bool hitLightItemInventary = LightItemInventary.GetComponent<SpriteRenderer>().bounds.Contains (worldPosition);
        if (hitLightItemInventary && Time.timeScale == 1)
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
            LightItemInventary.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!drag)
        {
            LightItemInventary.transform.position = LightItemPos;
        }

        // Nothing in this class sets GoFinish to true, so it is raised from outside. Clearing it
        // here makes each request move NextLevel once.
        if (GoFinish)
        {
            GoFinish = false;
            NextLevel.transform.position = new Vector2(0, 0);
        }

        bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2);
        }
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 25);
        UnityEngine.SceneManagement.SceneManager.LoadScene("22Stair2");
    }
    void OffLightItem()
    {
        LightItem.transform.position = new Vector2(-100, 0);
        LightItemInventary.SetActive(true);
    }
}
