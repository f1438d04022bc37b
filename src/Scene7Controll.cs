/*
 * Fades the scene in, then treats a click on NextLevel, made while Time.timeScale is 1, as the
 * exit: the DarkEffect animator flips from In to Out and, two seconds on, CurrentLevel 8 is saved
 * and 8BasementScene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene7Controll : MonoBehaviour {
	
	private GameObject NextLevel;

	private Animator DarkEffectAnim;

	// Use this for initialization
	void Start ()
	{
		// Анимация затемнения
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);


		NextLevel = GameObject.Find("NextLevel");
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
		PlayerPrefs.SetInt("CurrentLevel", 8);
		SceneManager.LoadScene("8BasementScene");
	}
}
