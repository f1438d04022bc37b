/*
 * Runs the door scene: clicking the doors plays a knock and, half a second later, turns off both
 * lights, moves the doors off screen and brings NextLevel to (-4, 0). Clicking NextLevel fades out
 * and, two seconds later, saves CurrentLevel 6 and loads 6BasementOutside.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene5Controll : MonoBehaviour {
    
    private GameObject Light1;
    private GameObject Light2;
    private GameObject Doors;
    private GameObject NextLevel;

    private AudioSource Source5Scene;
    private AudioClip CknockDoors;

	private Animator DarkEffectAnim;

    // Use this for initialization
    void Start ()
    {
		// Анимация затемнения
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);


        Light1 = GameObject.Find("Light1");
        Light2 = GameObject.Find("Light2");
        Doors = GameObject.Find("Doors");
        NextLevel = GameObject.Find("NextLevel");


        Source5Scene = GameObject.Find("Source5Scene").GetComponent<AudioSource>();
        CknockDoors = Resources.Load<AudioClip>("Audio/Sound/CknockDoors");
    }
	
	// Update is called once per frame
	void Update ()
    {
        Vector2 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool getDoors = Doors.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        // Ignored unless Time.timeScale is 1; each click before OffLight runs replays the knock
        // and schedules OffLight again.
        if(getDoors && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source5Scene.clip = CknockDoors;
            Source5Scene.Play();

            Invoke("OffLight", 0.5f);
        }

        bool ENDlevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if(ENDlevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke("NextLevelVoid", 2f);
        }
    }

    void NextLevelVoid()
    {
		PlayerPrefs.SetInt("CurrentLevel", 6);
		SceneManager.LoadScene("6BasementOutside");
    }

    void OffLight()
    {
        Light1.SetActive(false);
        Light2.SetActive(false);
        // With the doors at x = -100 their bounds leave the clickable area, so no further knocks
        // occur.
        Doors.transform.position = new Vector2(-100, 0);
        NextLevel.transform.position = new Vector2(-4,0);
    }
}
