/*
 * Fades in at start. Clicking NextLevel switches the DarkEffect animator from In to Out and, two
 * seconds later, records 20 as CurrentLevel and loads 18TVRoom.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene17IControll : MonoBehaviour 
{
	private GameObject NextLevel;

	private Animator DarkEffectAnim;

	void Start () 
	{
		DarkEffectAnim = GameObject.Find ("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);

		NextLevel = GameObject.Find ("NextLevel");
	}

	// Update is called once per frame
	void Update () 
	{
		Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			// Clearing In before setting Out leaves the animator with only the fade-out flag set.
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke ("NextLevelVoid", 2f);
		}
	}
		

	void NextLevelVoid()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 20);
		SceneManager.LoadScene ("18TVRoom");
	}

}
