/*
 * Runs the moving-stairs scene. The three stair trigger scripts write the public Big, Middle and
 * Small flags while their stairs overlap marker objects. A click on a stair only counts when both
 * of its flags are true, and it then swaps the stair for its item. Once all three items are
 * active, GoFinish moves NextLevel into place a second later, and clicking NextLevel fades out and
 * loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene34Controll : MonoBehaviour {
    private GameObject BigStair, MiddleStair, SmallStair;
    private GameObject BigStairItem, MiddleStairItem, SmallStairItem;
    /// <summary>
    /// BigStairTrigger, MiddleStairTrigger and SmallStairTrigger write these flags on trigger stay
    /// and exit. Each pair is true only while its stair touches both of its named markers.
    /// </summary>
    public bool Big1, Big2, Middle1, Middle2, Small1, Small2;

    private GameObject NextLevel;
    private bool rdlygofinish;

    private Animator DarkEffectAnim;

    void Start() {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);


        NextLevel = GameObject.Find("NextLevel");

        BigStair = GameObject.Find("BigStair");

        BigStairItem = GameObject.Find("BigStairItem");
        // Each item starts hidden and only appears when its stair is clicked at the right moment.
        BigStairItem.SetActive(false);

        MiddleStair = GameObject.Find("MiddleStair");

        MiddleStairItem = GameObject.Find("MiddleStairItem");
        MiddleStairItem.SetActive(false);

        SmallStair = GameObject.Find("SmallStair");


        SmallStairItem = GameObject.Find("SmallStairItem");
        SmallStairItem.SetActive(false);
    }

    void Update() {
        Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // For example, the big stair is clickable only in frames where Big1 and Big2 are both
        // true, that is, while it overlaps both markers at once.
        if (BigStair.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && Big1 && Big2)
        {
            BigStair.SetActive(false);
            BigStairItem.SetActive(true);
        }

        if (MiddleStair.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && Middle1 && Middle2)
        {
            MiddleStair.SetActive(false);
            MiddleStairItem.SetActive(true);
        }

        if (SmallStair.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && Small1 && Small2)
        {
            SmallStair.SetActive(false);
            SmallStairItem.SetActive(true);
        }

        // rdlygofinish keeps GoFinish from being scheduled again on later frames, since the items
        // stay active.
        if (SmallStairItem.activeInHierarchy && BigStairItem.activeInHierarchy && MiddleStairItem.activeInHierarchy && !rdlygofinish)
        {
            rdlygofinish = true;
            Invoke("GoFinish", 1f);
        }

        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2f);
        }
    }

    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 37);
        SceneManager.LoadScene("35Doors3");
    }

    void GoFinish()
    {
        NextLevel.transform.position = new Vector2(0, 0.5f);
    }

}
