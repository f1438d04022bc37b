/*
 * Fades the scene in and, two seconds after Start, moves NextLevel to (0, 1.5). A click on
 * NextLevel while Time.timeScale is 1 fades out and, two seconds later, saves CurrentLevel 10 and
 * loads 10BasementLock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene9Controll : MonoBehaviour {

	private GameObject NextLevel;

	private Animator DarkEffectAnim;

	// Use this for initialization
	void Start ()
	{
		// Анимация затемнения
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);


		NextLevel = GameObject.Find("NextLevel");

		// Until this runs, NextLevel stays where the scene placed it and can already be clicked
		// there.
		Invoke ("NextLevelGO", 2f);
	}

	// Update is called once per frame
	void Update ()
	{
		Vector2 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		bool ENDlevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

		if (ENDlevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
		{
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke("NextLevelVoid", 2f);
		}
	}

	void NextLevelVoid()
	{
		PlayerPrefs.SetInt("CurrentLevel", 10);
		SceneManager.LoadScene("10BasementLock");
	}
	void NextLevelGO()
	{
		NextLevel.transform.position = new Vector2 (0, 1.5f);
	}
}
