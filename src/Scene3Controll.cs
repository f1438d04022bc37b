/*
 * Lets the player move LighterPlane with the pointer and, once llcheck has set canfinish, click
 * NextLevel to fade out and, two seconds later, save CurrentLevel as 4 and load
 * 4HouseOutSideScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene3Controll : MonoBehaviour {
	private GameObject NextLevel;
	private GameObject LighterPlane;
	public bool canfinish;
	private Animator DarkEffectAnim;

	void Start () {
		DarkEffectAnim = GameObject.Find ("DarkEffect").GetComponent<Animator> ();
		DarkEffectAnim.SetBool ("In", true);	
		LighterPlane = GameObject.Find ("LighterPlane");
		NextLevel = GameObject.Find("NextLevel");
	}
	
	void Update () {
		Vector2 sp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// GetMouseButton is true on every frame the button is held, so the plane tracks the
		// pointer for the whole press.
		if (Input.GetMouseButton (0)) {
			LighterPlane.transform.position = sp;
		}
		bool nextl = NextLevel.GetComponent<SpriteRenderer> ().bounds.Contains(sp);
		if (nextl && Time.timeScale == 1 && Input.GetMouseButtonDown (0)&& canfinish) {
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke ("NextLevelVoid",2);
		}
	}

	void NextLevelVoid(){
		PlayerPrefs.SetInt ("CurrentLevel", 4);
		SceneManager.LoadScene("4HouseOutSideScene");
	}
}
