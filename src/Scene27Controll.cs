/*
 * Scene with a single NextLevel button. It fades in on start; clicking the button switches
 * DarkEffect to Out, and two seconds later stores CurrentLevel 30 and loads 28RockClock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene27Controll : MonoBehaviour {

    private GameObject NextLevel;

    private Animator DarkEffectAnim;

    void Start ()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        NextLevel = GameObject.Find("NextLevel");
    }
	
	void Update ()
    {
        Vector2 TouchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool TouchNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        // A click counts only on the button-down frame, inside NextLevel's sprite bounds, and with
        // Time.timeScale equal to 1.
        if (TouchNextLevel == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2f);
        }
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 30);
        SceneManager.LoadScene("28RockClock");
    }
}
