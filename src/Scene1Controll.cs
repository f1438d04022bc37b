/*
 * Drives the first playable scene as a chain of clicks. Clicking GCclose swaps it for GCopen and
 * reveals the lighter, which becomes clickable a second later. Clicking the lighter plays its
 * animation, then shows the lighter item and the NextLevel sprite. Clicking NextLevel fades out
 * and loads 2RoadScene. CurrentLevel is saved as 1 on entry and as 2 on leaving, so the menu's
 * Continue resumes at the right scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Scene1Controll : MonoBehaviour
{
    GameObject Lighter;
    Animator LighterAnim;
    Animator DarkEffectAnim;
    GameObject GCclose;
    GameObject GCopen;
    GameObject NextLevel;
    GameObject LighterItem;
    bool goend;
    bool canuselighter;
    void Start()
    {
     DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        LighterItem = GameObject.Find("LighterItem");
        LighterItem.SetActive(false);
        PlayerPrefs.SetInt("CurrentLevel", 1);
        // Lighter is found while it is still active, because GameObject.Find skips inactive
        // objects, and only then hidden.
        Lighter = GameObject.Find("Lighter");
        LighterAnim = GameObject.Find("Lighter").GetComponent<Animator>();
        Lighter.SetActive(false);
        GCclose = GameObject.Find("GCclose");
        GCopen = GameObject.Find("GCopen");
        NextLevel = GameObject.Find("NextLevel");
        GCopen.SetActive(false);
        NextLevel.SetActive(false);


    }




    void Update()
    {
        Vector2 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool GCbool = GCclose.GetComponent<SpriteRenderer>().bounds.Contains(v);
        if (GCbool && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Invoke("ActiveItems",0.5f);
            
        }
        bool LighterBool = Lighter.GetComponent<SpriteRenderer>().bounds.Contains(v);
        // canuselighter turns true one second after ActiveItems runs, which is 1.5 seconds after
        // the GCclose click.
        if (LighterBool && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && canuselighter == true)
        {
            LighterAnim.SetBool("play", true);
           Invoke("OnItem",0.5f);
        }
        bool NextLevelBool = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(v);
        if (NextLevelBool && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && goend == true)
        {
       DarkEffectAnim.SetBool("Out",true);
            // The scene change waits 2 seconds while the DarkEffect animator has Out set.
            Invoke("NextLevelVoid",2f);
        }
    }

    void NextLevelVoid() {
        PlayerPrefs.SetInt("CurrentLevel", 2);
            SceneManager.LoadScene("2RoadScene");
    }
    void ActiveItems() {
             Lighter.SetActive(true);
            GCclose.SetActive(false);
            GCopen.SetActive(true);
            Invoke("CanUseLighter",1f);
    }
    void CanUseLighter() {
        canuselighter = true;
    }
    void OnItem() {
        Lighter.transform.position = new Vector2(-100, 0);
            LighterItem.SetActive(true);
            goend = true;
            NextLevel.SetActive(true);
    }
}
