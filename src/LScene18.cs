/*
 * Keeps F20 hidden until the Cassete object becomes active, then shows F20 with its localised
 * sprite for three seconds.
 */
using UnityEngine;

public class LScene18 : MonoBehaviour 
{
   	private GameObject F20;

	private Sprite[] RU;
	private Sprite[] ENG;

	private int language;

	private GameObject Cassete;

	private bool disable;

	private float Timer = 3f;

	void Awake () 
	{
		// GameObject.Find skips inactive objects, so Cassete must be active when Awake runs.
		Cassete = GameObject.Find("Cassete");
	}

	void Start () 
	{
		F20 = GameObject.Find ("F20");
		F20.SetActive (false);
		RU = Resources.LoadAll<Sprite>("Atlases/RU");
		ENG = Resources.LoadAll<Sprite>("Atlases/ENG");

		language = PlayerPrefs.GetInt ("Language");

		if (language == 1) 
		{
			F20.GetComponent<SpriteRenderer>().sprite = ENG[1];
		}

		if (language == 2) 
		{
			F20.GetComponent<SpriteRenderer>().sprite = RU[1];
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Cassete.activeInHierarchy) 
		{
			disable = true;	
			F20.SetActive (true);
		}


		// Once set, disable stays true. After the timer runs out, the hide here runs after any
		// re-show above in the same frame, so F20 stays off even while Cassete remains active.
		if (disable == true) 
		{
			Timer -= Time.deltaTime;

			if (Timer <= 0f) 
			{
				F20.SetActive (false);
			}
		}

	}
}
