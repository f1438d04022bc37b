/*
 * Fades the scene in. When NextLevel is clicked it fades out and, two seconds later, saves 18 as
 * CurrentLevel and loads 17GirlsRoom.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene16Controll : MonoBehaviour 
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
		// The cursor is converted to world space and reduced to 2D, so the hit test checks the
		// sprite bounds at z 0.
		Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mp);

		if (hitNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) 
		{
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke ("NextLevelVoid", 2f);
		}
	}

	void NextLevelVoid()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 18);
		SceneManager.LoadScene ("17GirlsRoom");
	}
}
