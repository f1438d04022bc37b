using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Room scene with only a door: clicking it fades out and loads the night hall.
/// </summary>
public class Scene13iControll : MonoBehaviour {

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
            // The 2 s delay lets the fade-out finish first.
            Invoke("NextLevelVoid", 2);
        }
    }

    // Переход на следующий уровень
    void NextLevelVoid()
    {
        // The saved index is 15 while the next scene is named 14; scene 13's controller saves 14.
        PlayerPrefs.SetInt("CurrentLevel", 15);
        SceneManager.LoadScene("14HallNight");
    }
}
