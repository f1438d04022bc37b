/*
 * Shows F32 with a language-specific sprite from the ENG or RU atlas, chosen by the saved Language
 * preference, then hides it after three seconds of scaled time.
 */
using UnityEngine;

public class LScene32 : MonoBehaviour {
	private GameObject F32;
	private Sprite[] RU;
	private Sprite[] ENG;
	int language;
	float Timer = 3f;
	
	void Start () {
		F32 = GameObject.Find ("F32");
		
		RU = Resources.LoadAll<Sprite>("Atlases/RU");        
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
		
		
		// An unset Language key reads as 0, which matches neither branch, so F32 keeps the sprite
		// it has in the scene.
		language = PlayerPrefs.GetInt ("Language");
		
		if (language == 1) {
			F32.GetComponent<SpriteRenderer> ().sprite = ENG [30];
		} 
		
		if (language == 2) {
			F32.GetComponent<SpriteRenderer> ().sprite = RU [27];
		}
	}

	void Update () {
		Timer -= Time.deltaTime;
		
		if (Timer <= 0) {
			F32.SetActive (false);
		}
	}
}
