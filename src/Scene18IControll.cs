/*
 * Fades in and lets the player click Spider to play a revolver shot. Half a second later Spider is
 * deactivated and NextLevel moves to (0, 1.31). Clicking NextLevel fades out and, after two
 * seconds, records 22 as CurrentLevel and loads 19Library.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene18IControll : MonoBehaviour 
{
	private GameObject NextLevel;
	private GameObject Spider;

	private AudioSource Source18I;

	private AudioClip Revolver;

	private Animator DarkEffectAnim;

	void Start () 
	{
		DarkEffectAnim = GameObject.Find ("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);

		Source18I = GameObject.Find ("Source18I").GetComponent<AudioSource> ();

		Revolver = Resources.Load<AudioClip> ("Audio/Sound/Revolver");

		NextLevel = GameObject.Find ("NextLevel");
		Spider = GameObject.Find ("Spider");
	}

	// Update is called once per frame
	void Update () 
	{
		Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mp);
		// Both hit tests use the same cursor position, so one click over overlapping sprites
		// triggers both branches.
		bool hitSpider = Spider.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitSpider == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			Source18I.clip = Revolver;
			Source18I.Play ();
			Invoke ("OffSpider", 0.5f);
		}

		if (hitNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke ("NextLevelVoid", 2f);
		}
	}
		

	void NextLevelVoid()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 22);
		SceneManager.LoadScene ("19Library");
	}

	void OffSpider()
	{
		// Spider is already a GameObject, so .gameObject refers to Spider itself.
		Spider.gameObject.SetActive (false);	
		NextLevel.transform.position = new Vector2 (0f, 1.31f);
	}

}
