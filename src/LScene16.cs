/*
 * Sets the F17 sprite for the saved language, then hides F17 once three seconds of frame time have
 * passed.
 */
using UnityEngine;

public class LScene16 : MonoBehaviour 
{
   
	private GameObject F17;

	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;

	private float Timer = 3f;

	void Start () 
	{
		F17 = GameObject.Find ("F17");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		// Only 1 (ENG) or 2 (RU) swaps the sprite; any other value, including the 0 that GetInt
		// returns for an unsaved key, keeps the current sprite.
		language = PlayerPrefs.GetInt ("Language");

		if (language == 1) 
		{
			F17.GetComponent<SpriteRenderer>().sprite = ENG[37];
		}
			
		if (language == 2) 
		{
			F17.GetComponent<SpriteRenderer>().sprite = RU[39];
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		Timer -= Time.deltaTime;

		if (Timer <= 0f) 
		{
			F17.SetActive (false);
		}
	}
}
