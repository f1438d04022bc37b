/*
 * Swaps F23's sprite for a fixed entry of the atlas that matches the saved language, then hides
 * F23 once the three-second timer runs out.
 */
using UnityEngine;

public class LScene20 : MonoBehaviour
{
	private GameObject F23;
	private Sprite[] RU;
	private Sprite[] ENG;
	private int language;
	private float Timer = 3;
	void Start ()
	{
		F23 = GameObject.Find("F23");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
		language = PlayerPrefs.GetInt("Language");
		if(language == 1)
		{
			F23.GetComponent<SpriteRenderer>().sprite = ENG[12];
		}
		if(language == 2)
		{
			F23.GetComponent<SpriteRenderer>().sprite = RU[11];
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Counts down by frame time; once it reaches zero, F23 is deactivated again on every later
		// frame.
		Timer -= Time.deltaTime;
		if(Timer <= 0)
		{
			F23.SetActive(false);
		}
	}
}
