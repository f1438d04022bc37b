/*
 * Localises the F19 sprite at start and deactivates F19 three seconds later; the atlas index
 * differs per language.
 */
using UnityEngine;

public class LScene17I : MonoBehaviour 
{
   
	private GameObject F19;

	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;

	private float Timer = 3f;

	void Start () 
	{
		F19 = GameObject.Find ("F19");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		language = PlayerPrefs.GetInt ("Language");

		// Languages other than 1 and 2 leave the sprite unchanged, but the timer still hides F19.
		if (language == 1) 
		{
			F19.GetComponent<SpriteRenderer>().sprite = ENG[41];
		}

		if (language == 2) 
		{
			F19.GetComponent<SpriteRenderer>().sprite = RU[35];
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		Timer -= Time.deltaTime;

		if (Timer <= 0f) 
		{
			F19.SetActive (false);
		}
	}
}
