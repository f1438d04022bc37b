/*
 * Runs a lamp-and-door room: clicking OnLight plays the lamp sound and a stone loop, shows the
 * light and the door, and sets cango. A click on the door after that fades out and, two seconds
 * later, saves CurrentLevel as 34 and loads 32ScreamerRoom.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene31Controll : MonoBehaviour {
	
	private GameObject Light;
	private GameObject Door;
	private GameObject OnLight;
	bool cango;
	private AudioSource Source31;
	private AudioSource Source31I;
	private AudioClip Lamp;
	private AudioClip StoneLoop;
	private Animator DarkEffectAnim;

	void Start () {
		DarkEffectAnim = GameObject.Find ("DarkEffect").GetComponent<Animator> ();
		DarkEffectAnim.SetBool ("In", true);	
		Source31 = GameObject.Find ("Source31").GetComponent<AudioSource> ();
		Source31I = GameObject.Find ("Source31I").GetComponent<AudioSource> ();
		Lamp = Resources.Load<AudioClip>("Audio/Sound/Lamp");
		StoneLoop = Resources.Load<AudioClip> ("Audio/Sound/StoneLoop");
		OnLight = GameObject.Find ("OnLight");
		Light = GameObject.Find ("Light");
		// Light and Door are found before being hidden, because GameObject.Find skips inactive
		// objects.
		Light.SetActive (false);
		Door = GameObject.Find ("Door");
		Door.SetActive (false);
	}
	
	void Update () {
		Vector2 sp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		bool onlight = OnLight.GetComponent<SpriteRenderer> ().bounds.Contains(sp);
		// Each further click on OnLight restarts both clips from the beginning.
		if (onlight && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) {
			Source31.clip = Lamp;
			Source31.Play ();
			Source31I.clip = StoneLoop;
			Source31I.Play ();
			Light.SetActive (true);
			Door.SetActive (true);
			cango = true;
		}
		
		bool door = Door.GetComponent<SpriteRenderer> ().bounds.Contains(sp);
		// cango keeps the door click doing nothing until the lamp has been clicked.
		if (door && Time.timeScale == 1 && Input.GetMouseButtonDown (0)&& cango) {
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke ("NextLevelVoid",2);
		}
	}
	
	void NextLevelVoid(){
		PlayerPrefs.SetInt ("CurrentLevel", 34);
		SceneManager.LoadScene("32ScreamerRoom");
	}
}
