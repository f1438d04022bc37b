using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Hallway scene with only a door: clicking it fades out and loads the next scene after 2 s.
/// </summary>
public class Scene12Controll : MonoBehaviour {

    // Объекты:

    // Дверь на следующий уровень:
    private GameObject NextLevel;

    // Переходы
    private Animator DarkEffectAnim;

    // Use this for initialization
    void Start () {

        // Переход локации
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        NextLevel = GameObject.Find("NextLevel");
    }
	
	// Update is called once per frame
	void Update () {

        var mouseP = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // следующая локация
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим по двери
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            // The 2 s delay gives the fade-out time to finish before loading.
            Invoke("NextLevelVoid", 2);
        }
    }

    // Переход на следующий уровень
    void NextLevelVoid()
    {
        // Saves the level index so this scene is the resume point.
        PlayerPrefs.SetInt("CurrentLevel", 13);
        SceneManager.LoadScene("13Room1");
    }
}
