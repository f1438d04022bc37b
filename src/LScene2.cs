/*
 * Swaps F4's sprite for a fixed entry of the atlas that matches the saved language, then hides F4
 * after three seconds.
 */
using UnityEngine;

public class LScene2 : MonoBehaviour
{
	private GameObject F4;
	private Sprite[] RU;
	private Sprite[] ENG;
	private int language;
	private float Timer = 3;
	void Start ()
	{
		F4 = GameObject.Find("F4");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
		language = PlayerPrefs.GetInt("Language");
		// Any language value other than 1 or 2 leaves the sprite set in the scene unchanged.
		if(language == 1)
		{
			F4.GetComponent<SpriteRenderer>().sprite = ENG[11];
		}
		if(language == 2)
		{
			F4.GetComponent<SpriteRenderer>().sprite = RU[10];
		}
	}
	void Update ()
	{
		Timer -= Time.deltaTime;
		if(Timer <= 0)
		{
			F4.SetActive(false);
		}
	}
}
