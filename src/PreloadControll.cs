/*
 * On launch, loads LanguageScene when AlreadyUsed is 0 or missing and Menu when it is 1; any other
 * value loads nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PreloadControll : MonoBehaviour {

    

    void Awake() {
        if (PlayerPrefs.GetInt("AlreadyUsed") == 0) {
            SceneManager.LoadScene("LanguageScene");
        } 
        if (PlayerPrefs.GetInt("AlreadyUsed") == 1) {
            SceneManager.LoadScene("Menu");
        } 
    }
}
