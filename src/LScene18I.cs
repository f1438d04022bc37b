/*
 * Shows F21 with the sprite for the saved language, then deactivates it after three seconds.
 */
using UnityEngine;

public class LScene18I : MonoBehaviour 
{
   
	private GameObject F21;

	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;

	private float Timer = 3f;

	void Start () 
	{
		F21 = GameObject.Find ("F21");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		language = PlayerPrefs.GetInt ("Language");

		if (language == 1) 
		{
			F21.GetComponent<SpriteRenderer>().sprite = ENG[7];
		}

		if (language == 2) 
		{
			F21.GetComponent<SpriteRenderer>().sprite = RU[7];
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		// The countdown starts at load whatever the language, so F21 hides after three seconds
		// even when no sprite was swapped.
		Timer -= Time.deltaTime;

		if (Timer <= 0f) 
		{
			F21.SetActive (false);
		}
	}
}
