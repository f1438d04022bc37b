/*
 * Handles a scissors scene. Clicking the Scissors plays their animation, and half a second later
 * they are swapped for a draggable ScissorsItem, which snaps back to its start position whenever
 * it is not being dragged. GoFinish14, called from ScissorTrigger, moves the NextLevel object to
 * (2.5, 0) after one second. Clicking NextLevel fades the scene out and loads the next scene two
 * seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene15Controll : MonoBehaviour {

    private GameObject Scissors;
    private Animator ScissorsAnim;

    private GameObject ScissorsItem;
    private Vector2 ScissorsItemPos;

    private bool follow;

    private GameObject NextLevel;

    private Animator DarkEffectAnim;

    // Use this for initialization
    void Start () {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);
        Scissors = GameObject.Find("Scissors");
        ScissorsAnim = GameObject.Find("Scissors").GetComponent<Animator>();
        ScissorsItem = GameObject.Find("ScissorsItem");
        // The start position is saved and the item is found before it is hidden, since Find cannot
        // see inactive objects and Update snaps the item back to this point.
        ScissorsItemPos = ScissorsItem.transform.position;
        ScissorsItem.SetActive(false);
        NextLevel = GameObject.Find("NextLevel");
    }
	
	// Update is called once per frame
	void Update () {
        Vector2 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool hitScissorsItem = ScissorsItem.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);
              
              // A drag starts on a press inside the item and ends on a release inside it. A
              // release outside leaves follow true, and the item keeps tracking the cursor.
              if((hitScissorsItem == true && Time.timeScale == 1.0f))
              {
                 
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow = true;
                    }

                    if(Input.GetMouseButtonUp(0))
                    {
                        follow = false;
                    }
              }

              
              if(follow == true)
              {
                    ScissorsItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                    Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              // When the item is not being dragged it is put back at ScissorsItemPos every frame,
              // so dropping it anywhere returns it there.
              if(follow == false)
              {
                ScissorsItem.transform.position = ScissorsItemPos;
              }

              bool hitScissors = Scissors.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(hitScissors == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        ScissorsAnim.SetBool("play", true);
                        // Lets the animation run for 0.5 seconds before OffScissors swaps the
                        // objects.
                        Invoke("OffScissors", 0.5f);
                    }
              }

              bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(hitNextLevel == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        DarkEffectAnim.SetBool("In", false);
                        DarkEffectAnim.SetBool("Out", true);
                        Invoke("NextLevelVoid", 2);
                    }
              }
	}
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 17);
        SceneManager.LoadScene("16Hallway2");
    }
    /// <summary>
    /// Moves the Scissors to (-100, 0) without deactivating them and shows the item in their place.
    /// </summary>
    void OffScissors()
    {
        Scissors.transform.position = new Vector2(-100, 0);
        ScissorsItem.SetActive(true);
    }
    /// <summary>
    /// Public entry used by ScissorTrigger; it only queues GoFinishNow one second later.
    /// </summary>
    public void GoFinish14()
    {
        Invoke("GoFinishNow",1);
    }
    void GoFinishNow()
    {
        NextLevel.transform.position = new Vector2(2.5f, 0);
    }
}
