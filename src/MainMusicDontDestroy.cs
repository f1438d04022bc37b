/*
 * Keeps one music object across scene loads. The first instance stores itself in the static field,
 * and later copies destroy their own object. Each frame the AudioSource is muted only while
 * ComicsScene is the active scene.
 */
using UnityEngine;

public class MainMusicDontDestroy : MonoBehaviour {

    static MainMusicDontDestroy _instance;

    AudioSource MenuSource;

    void Awake() {
        MenuSource = gameObject.GetComponent<AudioSource>();
        if (!_instance) {
            _instance = this;
        } else {
       Destroy(transform.gameObject);
        }
        DontDestroyOnLoad(transform.gameObject);
    }

    void Start() {
        
    }

         void Update() {
         if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ComicsScene") {
            MenuSource.mute = true;
         }else {
             MenuSource.mute = false;
         }
    }

}
