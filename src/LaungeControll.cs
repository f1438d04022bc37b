/*
 * Language-selection buttons. Each one saves its Language code (1 for English, 2 for Russian),
 * sets AlreadyUsed so that PreloadControll goes straight to Menu on later launches, and loads Menu
 * half a second later through Invoke.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LaungeControll : MonoBehaviour {
    
    public void English() {
        PlayerPrefs.SetInt("Language", 1);
        PlayerPrefs.SetInt("AlreadyUsed", 1);
        
        Invoke("MenuLoad",0.5f);
    }
    public void Russian() {

        PlayerPrefs.SetInt("Language", 2);
        PlayerPrefs.SetInt("AlreadyUsed", 1);
       Invoke("MenuLoad",0.5f);
    }
    void MenuLoad() {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
    }

}
