/*
 * Chooses the F10 sprite from the ENG or RU Resources atlas by the saved language and hides F10
 * after three seconds.
 */
using UnityEngine;

public class LScene9 : MonoBehaviour {

	private GameObject F10;
	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;
	float Timer = 3f;

	// Perfoms when Scene is Loaded
	void Start()
	{
		F10 = GameObject.Find("F10");

		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		language = PlayerPrefs.GetInt("Language");

		if (language == 1)
		{
			F10.GetComponent<SpriteRenderer>().sprite = ENG[23];
		}

		if (language == 2)
		{
			F10.GetComponent<SpriteRenderer>().sprite = RU[20];
		}


	}

	// Hides the indicator once the timer runs out
	void Update()
	{
		// Time.deltaTime is scaled, so a timeScale of 0 stops this countdown.
		Timer = Timer - Time.deltaTime;

		if (Timer <= 0)
		{
			F10.SetActive(false);
		}
	}
}
