/*
 * Chooses the F9 sprite from the ENG or RU Resources atlas by the saved language and hides F9
 * after three seconds.
 */
using UnityEngine;

public class LScene8 : MonoBehaviour {

	private GameObject F9;
	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;
	float Timer = 3f;

	// Perfoms when Scene is Loaded
	void Start()
	{
		F9 = GameObject.Find("F9");

		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		// PlayerPrefs.GetInt returns 0 when Language was never saved.
		language = PlayerPrefs.GetInt("Language");

		if (language == 1)
		{
			F9.GetComponent<SpriteRenderer>().sprite = ENG[21];
		}

		if (language == 2)
		{
			F9.GetComponent<SpriteRenderer>().sprite = RU[18];
		}


	}

	// Hides the indicator once the timer runs out
	void Update()
	{
		Timer = Timer - Time.deltaTime;

		if (Timer <= 0)
		{
			F9.SetActive(false);
		}
	}
}
