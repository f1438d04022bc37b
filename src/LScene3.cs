/*
 * Gives F5 a sprite chosen by the saved Language preference (1 picks the English atlas, 2 the
 * Russian one), then hides F5 once its three-second timer reaches zero.
 */
using UnityEngine;

public class LScene3 : MonoBehaviour {

	GameObject F5;
	Sprite[] RU;
	Sprite[] ENG;
	int language;

	float Timer = 3f;
	
	void Start () {
		F5 = GameObject.Find ("F5");
		RU = Resources.LoadAll<Sprite> ("Atlases/RU");
		ENG = Resources.LoadAll<Sprite> ("Atlases/ENG");

		language = PlayerPrefs.GetInt ("Language");

		if (language == 1) {
			F5.GetComponent<SpriteRenderer> ().sprite = ENG [13];
		} else if (language == 2) {
			F5.GetComponent<SpriteRenderer> ().sprite = RU [12];
		}  
	}

	void Update () {
		Timer -= Time.deltaTime;
		if (Timer <= 0) {
			F5.SetActive (false);
		}
	}
}
