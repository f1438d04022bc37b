/*
 * Watches the base layer of the ComicsEnd animator each frame and loads the TheEnd scene once it
 * is in the state named End.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class EndGame : MonoBehaviour {

    Animator End;

    void Start() {
        End = GameObject.Find("ComicsEnd").GetComponent<Animator>();
    }

    void Update() {
       if (End.GetCurrentAnimatorStateInfo(0).IsName("End")) {
            SceneManager.LoadScene("TheEnd");
       }
    }


}
