/*
 * Lets the player move LighterPlane with the pointer held down. The exit works only while
 * canfinish is true, a flag that lcheck's trigger callbacks set and clear. Clicking it fades out
 * and, two seconds later, saves level 3 and loads 3RoadScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene2Controll : MonoBehaviour
{
	private GameObject NextLevel;
	private GameObject LighterPlane;
	public bool canfinish;
	private Animator DarkEffectAnim;
	void Start ()
	{
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool("In", true);
		LighterPlane = GameObject.Find("LighterPlane");
		NextLevel = GameObject.Find("NextLevel");
	}
	void Update ()
	{
		Vector2 touchpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if(Input.GetMouseButton(0))
		{
			// Uses GetMouseButton, not the press-only check, so the plane keeps tracking the
			// pointer for as long as it is held.
			LighterPlane.transform.position = touchpos;
		}
		if(NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(touchpos)&&Time.timeScale == 1&&Input.GetMouseButtonDown(0)&&canfinish)
		{
			DarkEffectAnim.SetBool("In", false);
			DarkEffectAnim.SetBool("Out", true);
			Invoke("NextLevelVoid",2f);
		}
	}
	private void NextLevelVoid ()
	{
		PlayerPrefs.SetInt("CurrentLevel", 3);
		SceneManager.LoadScene("3RoadScene");
	}
}
