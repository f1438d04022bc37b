/*
 * Runs a box-clearing puzzle in which clicking a box plays a drop sound, deactivates it and parks
 * it at x = -100. Boxes must go in order: Box1 first, then Box2 and Box3 in either order, then
 * Box4 and Box5. Once all five are inactive, a one-shot flag schedules GoFinishVoid, which moves
 * NextLevel to (1, 0) half a second later. Clicking NextLevel fades out and, two seconds later,
 * saves CurrentLevel 9 and loads 9BasementStair.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene8Controll : MonoBehaviour {

    private GameObject Box1;
    private GameObject Box2;
    private GameObject Box3;
    private GameObject Box4;
    private GameObject Box5;
    private GameObject NextLevel;

    /// <summary>
    /// Latch that keeps the all-cleared check from scheduling GoFinishVoid again on every frame
    /// after the last box goes.
    /// </summary>
    private bool GoFinish;

    private AudioSource Scene8Source;
    private AudioClip DropBox;

	private Animator DarkEffectAnim;

    // Use this for initialization
    void Start ()
    {
		// Анимация затемнения
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);

        Scene8Source = GameObject.Find("Scene8Source").GetComponent<AudioSource>();
        DropBox = Resources.Load<AudioClip>("Audio/Sound/DropBox");

        Box1 = GameObject.Find("Box1");
        Box2 = GameObject.Find("Box2");
        Box3 = GameObject.Find("Box3");
        Box4 = GameObject.Find("Box4");
        Box5 = GameObject.Find("Box5");
        NextLevel = GameObject.Find("NextLevel");
    }
	
	// Update is called once per frame
	void Update ()
    {
        Vector2 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool onBox1 = Box1.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if(onBox1 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Scene8Source.clip = DropBox;
            Scene8Source.Play();

            Box1.SetActive(false);
            // Parking the box at x = -100 keeps its bounds away from the cursor once it is gone.
            Box1.transform.position = new Vector2(-100f, 0f);
        }

        bool onBox2 = Box2.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        // Box2 and Box3 need only Box1 gone; since the checks run in sequence within one frame,
        // the click that removes Box1 also removes Box2 or Box3 if the cursor lies inside their
        // bounds too.
        if (onBox2 && Time.timeScale == 1 && Box1.activeInHierarchy == false && Input.GetMouseButtonDown(0))
        {
            Scene8Source.clip = DropBox;
            Scene8Source.Play();

            Box2.SetActive(false);
            Box2.transform.position = new Vector2(-100f, 0f);
        }

        bool onBox3 = Box3.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if (onBox3 && Time.timeScale == 1 && Box1.activeInHierarchy == false && Input.GetMouseButtonDown(0))
        {
            Scene8Source.clip = DropBox;
            Scene8Source.Play();

            Box3.SetActive(false);
            Box3.transform.position = new Vector2(-100f, 0f);
        }

        bool onBox4 = Box4.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        // Box4 and Box5 need Box1, Box2 and Box3 all inactive; neither depends on the other.
        if (onBox4 && Time.timeScale == 1 && Box2.activeInHierarchy == false && Box3.activeInHierarchy == false  && Box1.activeInHierarchy == false && Input.GetMouseButtonDown(0))
        {
            Scene8Source.clip = DropBox;
            Scene8Source.Play();

            Box4.SetActive(false);
            Box4.transform.position = new Vector2(-100f, 0f);
        }

        bool onBox5 = Box5.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if (onBox5 && Time.timeScale == 1 && Box2.activeInHierarchy == false && Box3.activeInHierarchy == false && Box1.activeInHierarchy == false && Input.GetMouseButtonDown(0))
        {
            Scene8Source.clip = DropBox;
            Scene8Source.Play();

            Box5.SetActive(false);
            Box5.transform.position = new Vector2(-100f, 0f);
        }

        // Example: in the frame the fifth box goes, this runs once, sets GoFinish and schedules
        // NextLevel's move for 0.5 s later.
        if (Box1.activeInHierarchy == false && Box2.activeInHierarchy == false && Box3.activeInHierarchy == false && Box4.activeInHierarchy == false && Box5.activeInHierarchy == false && GoFinish == false)
        {
            GoFinish = true;
            Invoke("GoFinishVoid", 0.5f);
        }

        bool ENDlevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if (ENDlevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke("NextLevelVoid", 2f);
        }
    }

    void NextLevelVoid()
    {
		PlayerPrefs.SetInt("CurrentLevel", 9);
		SceneManager.LoadScene("9BasementStair");
    }

    void GoFinishVoid()
    {
        NextLevel.transform.position = new Vector2(1, 0);
    }
}
