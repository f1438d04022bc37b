/*
 * Fades the scene in on start. A click on NextLevel while Time.timeScale is 1 starts the fade-out,
 * and two seconds later saves CurrentLevel 41 and loads 39Attic.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene38Controll : MonoBehaviour
{
    GameObject NextLevel;
    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        NextLevel = GameObject.Find("NextLevel");
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(wp))
        {
            // Clicks are ignored at any time scale other than exactly 1, so a scale of 0 blocks
            // them.
            if (Time.timeScale == 1)
                if (Input.GetMouseButtonDown(0))
                {
                    DarkEffectAnim.SetBool("In", false);
                    DarkEffectAnim.SetBool("Out", true);
                    // Each click schedules its own call, so several clicks during the delay lead
                    // to several loads being requested.
                    Invoke("NextLevelVoid", 2);
                }
        }
    }

    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 41);
        SceneManager.LoadScene("39Attic");
    }
}
