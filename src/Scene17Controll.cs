/*
 * Runs a piano puzzle. Clicking PianoInventory opens PianoGame, and each of the five buttons plays
 * its note and feeds the input counter through its CheckButton method. Pressing the buttons in
 * order 1 to 5 brings input to 5, which moves the piano away, plays the full melody and reveals
 * Key half a second later. Clicking Key brings NextLevel to the centre, and clicking NextLevel
 * fades out and loads the next scene after two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene17Controll : MonoBehaviour 
{
	private GameObject PianoInventory;
	private GameObject PianoGame;

	/// <summary>
	/// Count of correct presses in a row, from 0 to 5; being public, it is shown in the Inspector
	/// and can be set there.
	/// </summary>
	public int input;

	private GameObject Button1;
	private GameObject Button2;
	private GameObject Button3;
	private GameObject Button4;
	private GameObject Button5;

	/// <summary>
	/// Keeps the completion step from repeating on later frames while input is still 5.
	/// </summary>
	private bool GoFinish;

	private GameObject Key;
	private GameObject NextLevel;

	private AudioSource Source17;

	private AudioClip Piano1;
	private AudioClip Piano2;
	private AudioClip Piano3;
	private AudioClip Piano4;
	private AudioClip Piano5;
	private AudioClip PianoFull;

	private Animator DarkEffectAnim;

	void Start () 
	{
		DarkEffectAnim = GameObject.Find ("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);

		Source17 = GameObject.Find ("Source17").GetComponent<AudioSource> ();
		Piano1 = Resources.Load<AudioClip> ("Audio/Sound/Piano1");
		Piano2 = Resources.Load<AudioClip> ("Audio/Sound/Piano2");
		Piano3 = Resources.Load<AudioClip> ("Audio/Sound/Piano3");
		Piano4 = Resources.Load<AudioClip> ("Audio/Sound/Piano4");
		Piano5 = Resources.Load<AudioClip> ("Audio/Sound/Piano5");
		PianoFull = Resources.Load<AudioClip> ("Audio/Sound/PianoFull");

		NextLevel = GameObject.Find ("NextLevel");

		// GameObject.Find skips inactive objects, so Key and PianoGame are looked up before they
		// are deactivated, and the five buttons are found before PianoGame is switched off.
		Key = GameObject.Find ("Key");
		Key.SetActive (false);

		Button1 = GameObject.Find ("Button1");
		Button2 = GameObject.Find ("Button2");
		Button3 = GameObject.Find ("Button3");
		Button4 = GameObject.Find ("Button4");
		Button5 = GameObject.Find ("Button5");

		PianoGame = GameObject.Find ("PianoGame");
		PianoGame.SetActive (false);

		PianoInventory = GameObject.Find ("PianoInventory");
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool hitPianoInventory = PianoInventory.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		// Clicks count only when timeScale is exactly 1; every hit test in this method follows
		// that rule.
		if (hitPianoInventory == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			PianoGame.SetActive (true);
		}

		bool hitButton1 = Button1.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitButton1 == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			Source17.clip = Piano1;
			Source17.Play ();
			// Source17 has one clip slot, so a new press cuts off any note still playing.
			CheckButton1 ();
			
		}

		bool hitButton2 = Button2.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitButton2 == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			Source17.clip = Piano2;
			Source17.Play ();
			CheckButton2 ();
			
		}

		bool hitButton3 = Button3.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitButton3 == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			Source17.clip = Piano3;
			Source17.Play ();
			CheckButton3 ();
			
		}

		bool hitButton4 = Button4.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitButton4 == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			Source17.clip = Piano4;
			Source17.Play ();
			CheckButton4 ();
			
		}

		bool hitButton5 = Button5.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitButton5 == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			Source17.clip = Piano5;
			Source17.Play ();
			CheckButton5 ();
			
		}

		// Checked after the button tests, so the fifth correct press completes the puzzle in the
		// same frame.
		if (input == 5 && GoFinish == false) 
		{
			// Moves the piano far off to x -100 instead of deactivating it.
			PianoGame.transform.position = new Vector2 (-100f, 0f);
			GoFinish = true;
			Source17.clip = PianoFull;
			Source17.Play ();
			Invoke ("ActiveKey", 0.5f);
		}

		bool hitKey = Key.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitKey == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			// Key is moved away rather than disabled, and NextLevel is placed at the origin so it
			// can be clicked.
			Key.transform.position = new Vector2 (-100f, 0f);
			NextLevel.transform.position = new Vector2 (0f, 0f);
		}

		bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke ("NextLevelVoid", 2f);
		}
	}

	void NextLevelVoid()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 19);
		SceneManager.LoadScene ("Scene17.5");
	}

	void ActiveKey()
	{
		Key.SetActive (true);
	}

	/// <summary>
	/// Each CheckButton advances input only when it equals the button's number minus one; any other
	/// press resets it to 0. Example: pressing 1, 2, 4 gives 1, 2, 0, and pressing 3 next still
	/// gives 0, so the sequence has to restart from Button1.
	/// </summary>
	void CheckButton1()
	{
		if (input == 0) 
		{
			input = input + 1;
		}
		else 
		{
			input = 0;
		}
	}

	void CheckButton2()
	{
		if (input == 1) 
		{
			input = input + 1;
		}
		else 
		{
			input = 0;
		}
	}

	void CheckButton3()
	{
		if (input == 2) 
		{
			input = input + 1;
		}
		else 
		{
			input = 0;
		}
	}

	void CheckButton4()
	{
		if (input == 3) 
		{
			input = input + 1;
		}
		else 
		{
			input = 0;
		}
	}


	void CheckButton5()
	{
		if (input == 4) 
		{
			input = input + 1;
		}
		else 
		{
			input = 0;
		}
	}
}
