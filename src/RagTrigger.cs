/*
 * Turns rag contact with a dust patch into a cleaning step: when a trigger named Dust1 to Dust4 is
 * entered, it plays the cleaning clip on Source11 and sets the matching flag on the
 * Scene11Controll of SceneLevel11, whose Update then hides that patch.
 */
using UnityEngine;

public class RagTrigger : MonoBehaviour {

    private AudioSource Source11;

    // SFX
    private AudioClip CleanPicture;

    // Use this for initialization
    void Start () {

        Source11 = GameObject.Find("Source11").GetComponent<AudioSource>();
        CleanPicture = Resources.Load<AudioClip>("Audio/Sound/CleanPicture");
    }

    /// <summary>
    /// Only these exact object names match, and any other collider is ignored; entering the same
    /// patch again replays the sound and sets the flag again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Dust1")
        {
            Source11.clip = CleanPicture;
            Source11.Play();
            GameObject.Find("SceneLevel11").GetComponent<Scene11Controll>().Dust1Bool = true;
        }
        if (coll.gameObject.name == "Dust2")
        {
            Source11.clip = CleanPicture;
            Source11.Play();
            GameObject.Find("SceneLevel11").GetComponent<Scene11Controll>().Dust2Bool = true;
        }
        if (coll.gameObject.name == "Dust3")
        {
            Source11.clip = CleanPicture;
            Source11.Play();
            GameObject.Find("SceneLevel11").GetComponent<Scene11Controll>().Dust3Bool = true;
        }
        if (coll.gameObject.name == "Dust4")
        {
            Source11.clip = CleanPicture;
            Source11.Play();
            GameObject.Find("SceneLevel11").GetComponent<Scene11Controll>().Dust4Bool = true;
        }
    }
}
