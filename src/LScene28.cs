/*
 * Reads the saved Language preference on start and gives the F28 object a sprite from the English
 * or Russian atlas to match, then hides F28 once a three-second countdown reaches zero.
 */
using UnityEngine;

public class LScene28 : MonoBehaviour {

	GameObject F28;
	Sprite[] RU;
	Sprite[] ENG;
	int language;

	float Timer = 3f;

	void Start () {
		F28 = GameObject.Find ("F28");
		RU = Resources.LoadAll<Sprite> ("Atlases/RU");
		ENG = Resources.LoadAll<Sprite> ("Atlases/ENG");

		language = PlayerPrefs.GetInt ("Language");

		if (language == 1) {
			F28.GetComponent<SpriteRenderer> ().sprite = ENG [22];
		} else if (language == 2) {
			F28.GetComponent<SpriteRenderer> ().sprite = RU [19];
		}  
	}

	void Update () {
		Timer -= Time.deltaTime;
		if (Timer <= 0) {
			F28.SetActive (false);
		}
	}
}
