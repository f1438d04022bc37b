/*
 * Runs an arrow-press puzzle. Each click on an arrow raises a press counter, and 0.1 s later a
 * check reads that counter to judge the press. The accepted order is right, right, left, left. A
 * press out of place flashes the fail sprite and zeroes the counter, and each flash reverts 0.2 s
 * later. When the counter reaches 4, the scene fades out and loads 11HallwayPictures.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene10Controll : MonoBehaviour {

    // Объекты:

    // Стрелки
    private GameObject ArrowRight, ArrowRightTrue, ArrowRightFail;
    private GameObject ArrowLeft, ArrowLeftTrue, ArrowLeftFail;

    /// <summary>
    /// Presses accepted in the current attempt; the check methods read it after their delay, not at
    /// click time.
    /// </summary>
    private int numb; // количество нажатий

    // Переходы
    private Animator DarkEffectAnim;

    // Use this for initialization
    void Start () {

        // Находим анимации и ставим их на начало
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        // Находим правые стрелки
        ArrowRight = GameObject.Find("ArrowRight");
        ArrowRightTrue = GameObject.Find("ArrowRightTrue");
        ArrowRightFail = GameObject.Find("ArrowRightFail");
        ArrowRightFail.SetActive(false);
        ArrowRightTrue.SetActive(false);

        // Находим левые стрелки
        ArrowLeft = GameObject.Find("ArrowLeft");
        ArrowLeftTrue = GameObject.Find("ArrowLeftTrue");
        ArrowLeftFail = GameObject.Find("ArrowLeftFail");
        ArrowLeftTrue.SetActive(false);
        ArrowLeftFail.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {

        var mouseP = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Clicks count only when the time scale is exactly 1, so they are ignored while time is
        // scaled to any other value.
        if (ArrowRight.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим по стрелке
        {
            numb++;
            Invoke("CheckRight", 0.1f);
        }

        if (ArrowLeft.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим по стрелке
        {
            numb++;
            Invoke("CheckLeft", 0.1f);
        }

        // The 0.2 s delay is longer than the 0.1 s check of the fourth press, so GoFinish runs
        // after that check has had its chance to reset the counter.
        if (numb == 4) // переходим в конец
        {
            Invoke("GoFinish", 0.2f);
        }

        Debug.Log(""+numb);
    }

    // Переход на следующий уровень
    void GoFinish()
    {
        // A wrong fourth press has reset numb by now, so the exit is called off.
        if (numb < 4) return;
        DarkEffectAnim.SetBool("In", false);
        DarkEffectAnim.SetBool("Out", true);
        Invoke("NextLevelVoid", 1);
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 11);
        SceneManager.LoadScene("11HallwayPictures");
    }


    // Проверка нажатий стрелок
    void CheckRight()
    {
        // Right is correct only as press 1 or 2. Example: right, right, right gives numb 3, which
        // fails and resets the counter to 0.
        if (numb == 1)
        {
            ChangeRightOnTrue();
        }
        if (numb == 2)
        {
            ChangeRightOnTrue();
        }
        if (numb == 0)
        {
            ChangeRightOnFalse();
        }
        if (numb > 2)
        {
            ChangeRightOnFalse();
        }
    }
    void CheckLeft()
    {
        // Left is accepted at presses 3 to 5, once two rights came first. Example: right then left
        // gives numb 2, which fails and resets the counter.
        if (numb == 3)
        {
            ChangeLeftOnTrue();
        }
        if (numb == 4)
        {
            ChangeLeftOnTrue();
        }
        if (numb == 5)
        {
            ChangeLeftOnTrue();
        }
        if (numb == 2 || numb == 1 || numb > 5)
        {
            ChangeLeftOnFalse();
        }
    }

    /// Анимка правой стрелки
    void ChangeRightOnTrue()
    {
        ArrowRight.SetActive(false);
        ArrowRightFail.SetActive(false);
        ArrowRightTrue.SetActive(true);
        Invoke("BackRight", 0.2f);
    }
    void ChangeRightOnFalse()
    {
        ArrowRight.SetActive(false);
        ArrowRightFail.SetActive(true);
        ArrowRightTrue.SetActive(false);
        Invoke("BackRight", 0.2f);
        // Zeroing the counter makes the sequence start over from the first right press.
        numb = 0;
    }
    void BackRight()
    {
        // Restores the plain arrow after the 0.2 s flash so that it can take clicks again.
        ArrowRight.SetActive(true);
        ArrowRightFail.SetActive(false);
        ArrowRightTrue.SetActive(false);
    }

    /// Анимка Левой стрелки
    void ChangeLeftOnTrue()
    {
        ArrowLeft.SetActive(false);
        ArrowLeftFail.SetActive(false);
        ArrowLeftTrue.SetActive(true);
        Invoke("BackLeft", 0.2f);
    }
    void ChangeLeftOnFalse()
    {
        ArrowLeft.SetActive(false);
        ArrowLeftFail.SetActive(true);
        ArrowLeftTrue.SetActive(false);
        Invoke("BackLeft", 0.2f);
        numb = 0;
    }
    void BackLeft()
    {
        ArrowLeft.SetActive(true);
        ArrowLeftFail.SetActive(false);
        ArrowLeftTrue.SetActive(false);
    }
}
