/*
 * Picks the F18 sprite from the ENG or RU atlas by the saved language, then hides F18 after three
 * seconds.
 */
using UnityEngine;

public class LScene17 : MonoBehaviour 
{
   	private GameObject F18;

	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;

	private float Timer = 3f;

	// Use this for initialization
	void Start () 
	{
		F18 = GameObject.Find ("F18");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		language = PlayerPrefs.GetInt ("Language");

		if (language == 1) 
		{
			F18.GetComponent<SpriteRenderer>().sprite = ENG[39];
		}

		if (language == 2) 
		{
			F18.GetComponent<SpriteRenderer>().sprite = RU[34];
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Time.deltaTime is scaled, so the countdown stops while timeScale is 0; once it reaches
		// zero, F18 is deactivated every frame.
		Timer -= Time.deltaTime;

		if (Timer <= 0f) 
		{
			F18.SetActive (false);
		}
	}
}
