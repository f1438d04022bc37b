/*
 * Shows F30 with a language-specific sprite from the ENG or RU atlas, chosen by the saved Language
 * preference, then hides it after three seconds of scaled time.
 */
using UnityEngine;

public class LScene30 : MonoBehaviour {
	private GameObject F30;
	private Sprite[] RU;
	private Sprite[] ENG;
	int language;
	float Timer = 3f;
	
	void Start () {
		F30 = GameObject.Find ("F30");
		
		RU = Resources.LoadAll<Sprite>("Atlases/RU");        
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		
		// An unset Language key reads as 0, which matches neither branch, so F30 keeps the sprite
		// it has in the scene.
		language = PlayerPrefs.GetInt ("Language");
		
		if (language == 1) {
			F30.GetComponent<SpriteRenderer> ().sprite = ENG [26];
		} 
		
		if (language == 2) {
			F30.GetComponent<SpriteRenderer> ().sprite = RU [23];
		}
	}

	void Update () {
		Timer -= Time.deltaTime;
		
		if (Timer <= 0) {
			F30.SetActive (false);
		}
	}
}
