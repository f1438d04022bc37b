/*
 * Fades the scene in through DarkEffect on start. A click on NextLevel while Time.timeScale is 1
 * switches the fade to out, and two seconds later NextLevelVoid saves CurrentLevel 27 and loads
 * 24DoorRock.
 */
using UnityEngine;

public class Scene23Controll : MonoBehaviour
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
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            // The two-second delay gives the fade-out time to play before the scene changes.
            Invoke("NextLevelVoid", 2);
        }
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 27);
        UnityEngine.SceneManagement.SceneManager.LoadScene("24DoorRock");
    }
}
