/*
 * Shows F31 with a language-specific sprite from the ENG or RU atlas, chosen by the saved Language
 * preference, then hides it after three seconds of scaled time.
 */
using UnityEngine;

public class LScene31 : MonoBehaviour {
	private GameObject F31;
	private Sprite[] RU;
	private Sprite[] ENG;
	int language;
	float Timer = 3f;
	
	void Start () {
		F31 = GameObject.Find ("F31");
		
		RU = Resources.LoadAll<Sprite>("Atlases/RU");        
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
		
		
		// An unset Language key reads as 0, which matches neither branch, so F31 keeps the sprite
		// it has in the scene.
		language = PlayerPrefs.GetInt ("Language");
		
		if (language == 1) {
			F31.GetComponent<SpriteRenderer> ().sprite = ENG [28];
		} 
		
		if (language == 2) {
			F31.GetComponent<SpriteRenderer> ().sprite = RU [25];
		}
	}

	void Update () {
		Timer -= Time.deltaTime;
		
		if (Timer <= 0) {
			F31.SetActive (false);
		}
	}
}
