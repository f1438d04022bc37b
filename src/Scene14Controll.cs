/*
 * Runs a scene of fourteen mouse-draggable sliders and moves on to the next scene once every
 * slider rests on its trigger. Start caches the scene objects by name. Each frame, Update lets the
 * player drag any slider vertically, while the slider's own trigger script clamps it and writes
 * its public button flag back here. When all fourteen flags are true at once, a single fade-out is
 * queued through LoadLevel and NextLevelVoid, which saves the next level number and loads the next
 * scene. Clicking the UseGenerator sprite also reveals the Generator object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene14Controll : MonoBehaviour {

    /// <summary>
    /// Written by the slider trigger scripts: 1 to 7 by ButtonTrigger while touching "Up", and 8 to
    /// 14 by ButtonTrigger2 while touching "Down". They are public because those scripts set them;
    /// this class only reads them.
    /// </summary>
    public bool button1;
    public bool button2;
    public bool button3;
    public bool button4;
    public bool button5;
    public bool button6;
    public bool button7;
    public bool button8;
    public bool button9;
    public bool button10;
    public bool button11;
    public bool button12;
    public bool button13;
    public bool button14;
    /// <summary>
    /// Slider objects, found in Start by the same names the trigger scripts test, so the names must
    /// match exactly for both lookups to work.
    /// </summary>
    private GameObject button1GO;
    private GameObject button2GO;
    private GameObject button3GO;
    private GameObject button4GO;
    private GameObject button5GO;
    private GameObject button6GO;
    private GameObject button7GO;
    private GameObject button8GO;
    private GameObject button9GO;
    private GameObject button10GO;
    private GameObject button11GO;
    private GameObject button12GO;
    private GameObject button13GO;
    private GameObject button14GO;
    /// <summary>
    /// Per-slider drag state: true from a click inside the slider until the cursor is outside its
    /// sprite bounds.
    /// </summary>
    private bool follow1;
    private bool follow2;
    private bool follow3;
    private bool follow4;
    private bool follow5;
    private bool follow6;
    private bool follow7;
    private bool follow8;
    private bool follow9;
    private bool follow10;
    private bool follow11;
    private bool follow12;
    private bool follow13;
    private bool follow14;
    /// <summary>
    /// Latch that stops the finish from being queued more than once; it is never reset, so the
    /// scene change goes ahead even if a flag drops afterwards.
    /// </summary>
    private bool GoFinish;

    /// <summary>
    /// Click target and the object it reveals; Generator is hidden in Start and is only ever shown
    /// again by that click.
    /// </summary>
    private GameObject UseGenerator;
    private GameObject Generator;
    private int use;

    /// <summary>
    /// Fade animator driven by the In and Out bools: In is set on scene start and Out before the
    /// scene change.
    /// </summary>
    private Animator DarkEffectAnim;

    // Use this for initialization
    void Start () {
        // Starts the fade-in, then caches every object Update needs. GameObject.Find only sees
        // active objects, so Generator is looked up before it is deactivated; in the reverse order
        // the lookup would return null and the later SetActive(true) would throw. Any slider name
        // that is not found leaves its field null, and Update then throws on it every frame.
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);
        UseGenerator = GameObject.Find("UseGenerator");
        button1GO = GameObject.Find("button1GO");
        button2GO = GameObject.Find("button2GO");
        button3GO = GameObject.Find("button3GO");
        button4GO = GameObject.Find("button4GO");
        button5GO = GameObject.Find("button5GO");
        button6GO = GameObject.Find("button6GO");
        button7GO = GameObject.Find("button7GO");
        button8GO = GameObject.Find("button8GO");
        button9GO = GameObject.Find("button9GO");
        button10GO = GameObject.Find("button10GO");
        button11GO = GameObject.Find("button11GO");
        button12GO = GameObject.Find("button12GO");
        button13GO = GameObject.Find("button13GO");
        button14GO = GameObject.Find("button14GO");
        Generator = GameObject.Find("Generator");
        Generator.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        // Converts the cursor to world space once per frame. Storing it as a Vector2 discards the
        // camera's z, so the Contains tests below compare the point at z 0 rather than at the
        // camera's depth.
        Vector2 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
          // Hit test against the slider's rendered sprite bounds, which move with the slider, so
          // the test follows it while it is dragged.
          bool follow1Mouse = button1GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              // A drag starts only on the frame the left button goes down inside the slider, and
              // only while Time.timeScale is exactly 1, so no drag can begin while time is paused
              // or slowed.
              if(follow1Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow1 = true;
                    }
              }

              // The drag ends when the cursor is outside the slider's bounds, not when the button
              // is released. While the slider tracks the cursor, this happens once the cursor
              // moves sideways off it or past the y range where the trigger script holds it. When
              // timeScale is not 1 the flag is left unchanged.
              if(follow1Mouse == false && Time.timeScale == 1.0f)
              {
                    follow1 = false;
              }

              // Only y follows the cursor; x is kept and z is forced to 0. ButtonTrigger clamps y
              // in its own Update, so a cursor at y 2.0 puts slider 1 at 2.0 here and the clamp
              // brings it back to 1.4.
              if(follow1 == true)
              {
                button1GO.transform.position = new Vector3(button1GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow1 == false)
              {
                button1GO.transform.position = button1GO.transform.position;
              }
              
              // Slider 2 repeats the slider 1 steps with its own follow flag. Each slider keeps
              // separate state, so several can follow at once if their bounds overlap under the
              // cursor at the click.
              bool follow2Mouse = button2GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow2Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow2 = true;
                    }
              }

              if(follow2Mouse == false && Time.timeScale == 1.0f)
              {
                    follow2 = false;
              }

              if(follow2 == true)
              {
                button2GO.transform.position = new Vector3(button2GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow2 == false)
              {
                button2GO.transform.position = button2GO.transform.position;
              }

              bool follow3Mouse = button3GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow3Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow3 = true;
                    }
              }

              if(follow3Mouse == false && Time.timeScale == 1.0f)
              {
                    follow3 = false;
              }

              if(follow3 == true)
              {
                button3GO.transform.position = new Vector3(button3GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow3 == false)
              {
                button3GO.transform.position = button3GO.transform.position;
              }

              bool follow4Mouse = button4GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow4Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow4 = true;
                    }
              }

              if(follow4Mouse == false && Time.timeScale == 1.0f)
              {
                    follow4 = false;
              }

              if(follow4 == true)
              {
                button4GO.transform.position = new Vector3(button4GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow4 == false)
              {
                button4GO.transform.position = button4GO.transform.position;
              }

              bool follow5Mouse = button5GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow5Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow5 = true;
                    }
              }

              if(follow5Mouse == false && Time.timeScale == 1.0f)
              {
                    follow5 = false;
              }

              if(follow5 == true)
              {
                button5GO.transform.position = new Vector3(button5GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow5 == false)
              {
                button5GO.transform.position = button5GO.transform.position;
              }

              bool follow6Mouse = button6GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow6Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow6 = true;
                    }
              }

              if(follow6Mouse == false && Time.timeScale == 1.0f)
              {
                    follow6 = false;
              }

              if(follow6 == true)
              {
                button6GO.transform.position = new Vector3(button6GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow6 == false)
              {
                button6GO.transform.position = button6GO.transform.position;
              }

              bool follow7Mouse = button7GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow7Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow7 = true;
                    }
              }

              if(follow7Mouse == false && Time.timeScale == 1.0f)
              {
                    follow7 = false;
              }

              if(follow7 == true)
              {
                button7GO.transform.position = new Vector3(button7GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow7 == false)
              {
                button7GO.transform.position = button7GO.transform.position;
              }

              // Sliders 8 to 14 use the same drag steps, but ButtonTrigger2 clamps their y to
              // [-1.329, -0.338], so dragging one toward the upper row stops it at -0.338.
              bool follow8Mouse = button8GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow8Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow8 = true;
                    }
              }

              if(follow8Mouse == false && Time.timeScale == 1.0f)
              {
                    follow8 = false;
              }

              if(follow8 == true)
              {
                button8GO.transform.position = new Vector3(button8GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow8 == false)
              {
                button8GO.transform.position = button8GO.transform.position;
              }

              bool follow9Mouse = button9GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow9Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow9 = true;
                    }
              }

              if(follow9Mouse == false && Time.timeScale == 1.0f)
              {
                    follow9 = false;
              }

              if(follow9 == true)
              {
                button9GO.transform.position = new Vector3(button9GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow9 == false)
              {
                button9GO.transform.position = button9GO.transform.position;
              }

              bool follow10Mouse = button10GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow10Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow10 = true;
                    }
              }

              if(follow10Mouse == false && Time.timeScale == 1.0f)
              {
                    follow10 = false;
              }

              if(follow10 == true)
              {
                button10GO.transform.position = new Vector3(button10GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow10 == false)
              {
                button10GO.transform.position = button10GO.transform.position;
              }

              bool follow11Mouse = button11GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow11Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow11 = true;
                    }
              }

              if(follow11Mouse == false && Time.timeScale == 1.0f)
              {
                    follow11 = false;
              }

              if(follow11 == true)
              {
                button11GO.transform.position = new Vector3(button11GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow11 == false)
              {
                button11GO.transform.position = button11GO.transform.position;
              }

              bool follow12Mouse = button12GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow12Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow12 = true;
                    }
              }

              if(follow12Mouse == false && Time.timeScale == 1.0f)
              {
                    follow12 = false;
              }

              if(follow12 == true)
              {
                button12GO.transform.position = new Vector3(button12GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow12 == false)
              {
                button12GO.transform.position = button12GO.transform.position;
              }

              bool follow13Mouse = button13GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow13Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow13 = true;
                    }
              }

              if(follow13Mouse == false && Time.timeScale == 1.0f)
              {
                    follow13 = false;
              }

              if(follow13 == true)
              {
                button13GO.transform.position = new Vector3(button13GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow13 == false)
              {
                button13GO.transform.position = button13GO.transform.position;
              }

              // Last slider; all fourteen hit tests use the same MousePos taken at the start of
              // the frame, even after earlier sliders have moved.
              bool follow14Mouse = button14GO.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(follow14Mouse == true && Time.timeScale == 1.0f)
              {
                    if(Input.GetMouseButtonDown(0))
                    {
                        follow14 = true;
                    }
              }

              if(follow14Mouse == false && Time.timeScale == 1.0f)
              {
                    follow14 = false;
              }

              if(follow14 == true)
              {
                button14GO.transform.position = new Vector3(button14GO.transform.position.x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
              }

              if(follow14 == false)
              {
                button14GO.transform.position = button14GO.transform.position;
              }


              // The flags are set from the slider triggers and go false again on exit. GoFinish
              // queues LoadLevel once, the first frame all are true.
              if(button1 && button2 && button3 && button4 && button5 && button6 && button7 && button8 && button9 && button10 && button11 && button12 && button13 && button14 && GoFinish == false)
              {
                  // Set before the Invoke so that the following frames, which still see all flags
                  // true during the 0.5 second wait, do not queue LoadLevel again.
                  GoFinish = true;
                  // Invoke finds the method by its name string and waits 0.5 seconds of scaled
                  // time, so renaming LoadLevel requires changing this string too.
                  Invoke("LoadLevel",0.5f);
              }

              // Same bounds test on the UseGenerator sprite; a click there while timeScale is 1
              // shows Generator, and later clicks only set it active again.
              bool UseGeneratorButton = UseGenerator.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

              if(UseGeneratorButton == true && Time.timeScale == 1.0f)
              {
                  if(Input.GetMouseButtonDown(0))
                  {
                      Generator.SetActive(true);
                  }
              }
	}
    /// <summary>
    /// Swaps the fade animator from In to Out, then waits 2 more seconds, so the scene changes 2.5
    /// seconds of scaled time after all flags first read true.
    /// </summary>
    void LoadLevel()
    {
        DarkEffectAnim.SetBool("In", false);
        DarkEffectAnim.SetBool("Out", true);
        Invoke("NextLevelVoid", 2);
    }
    /// <summary>
    /// Saves 16 as CurrentLevel before loading "15Hall" by name; that scene must be in the build's
    /// scene list for LoadScene to find it.
    /// </summary>
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 16);
        SceneManager.LoadScene("15Hall");
    }
}
