/*
 * Runs an in-level pause menu. Start localizes the Resum and Exit button images from the MENU
 * sprite set and hides both buttons. Update freezes time and shows the buttons when the Pause
 * sprite is clicked. ResumVoid restores time and hides the buttons again, and ExitVoid restores
 * time, shows an Appodeal ad and loads Menu.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Common;
using AppodealAds.Unity.Api;

public class LShowMenu : MonoBehaviour
{
    Button Resum;
    Button Exit;
    Sprite[] MENU;
    int language;

    GameObject Pause;

    void Start()
    {
        Pause = GameObject.Find("Pause");
        MENU = Resources.LoadAll<Sprite>("MENU");
        language = PlayerPrefs.GetInt("Language");
        Resum = GameObject.Find("Resum").GetComponent<Button>();
        Exit = GameObject.Find("Exit").GetComponent<Button>();
        if (language == 1)
        {
            Resum.image.sprite = MENU[6];
            Exit.image.sprite = MENU[7];
        }
        if (language == 2)
        {
            Resum.image.sprite = MENU[3];
            Exit.image.sprite = MENU[5];
        }
        Resum.gameObject.SetActive(false);
        Exit.gameObject.SetActive(false);
    }

    void Update()
    {
        Vector2 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool PauseBool = Pause.GetComponent<SpriteRenderer>().bounds.Contains(v);
        // Requiring a time scale of 1 means a click on Pause while the game is already paused does
        // nothing.
        if (PauseBool && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Time.timeScale = 0;
            Resum.gameObject.SetActive(true);
            Exit.gameObject.SetActive(true);
        }
    }
    public void ResumVoid()
    {
        Time.timeScale = 1;
        Resum.gameObject.SetActive(false);
            Exit.gameObject.SetActive(false);
    }
    public void ExitVoid()
    { 
        // Time.timeScale is global and survives scene loads, so it is restored before Menu is
        // loaded.
        Time.timeScale = 1;
        Appodeal.show(1);
        SceneManager.LoadScene("Menu");
    }
}
