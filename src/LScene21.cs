/*
 * Same pattern for F24: a sprite from the atlas chosen by the saved language is shown at start and
 * hidden after three seconds.
 */
using UnityEngine;

public class LScene21 : MonoBehaviour
{
	private GameObject F24;
	private Sprite[] RU;
	private Sprite[] ENG;
	private int language;
	private float Timer = 3;
	void Start ()
	{
		F24 = GameObject.Find("F24");
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
		language = PlayerPrefs.GetInt("Language");
		// Only values 1 (ENG) and 2 (RU) change the sprite, and the two arrays use different
		// indices.
		if(language == 1)
		{
			F24.GetComponent<SpriteRenderer>().sprite = ENG[14];
		}
		if(language == 2)
		{
			F24.GetComponent<SpriteRenderer>().sprite = RU[13];
		}
	}
	
	void Update ()
	{
		Timer -= Time.deltaTime;
		if(Timer <= 0)
		{
			F24.SetActive(false);
		}
	}
}
