/*
 * Accepts the first paper piece. When the collider named Slice1 is over this object as the mouse
 * is released, it plays the paper sound, shows Slice1Clone and adds one to CheckSlices.
 */
using UnityEngine;

public class Slice1Trigger : MonoBehaviour
{

    private GameObject Slice1Clone;

    private AudioSource Source13;

    // SFX
    private AudioClip Paper;

    void Awake()
    {
        Slice1Clone = GameObject.Find("Slice1Clone");
        // The clone is looked up before it is hidden, because GameObject.Find skips inactive
        // objects.
        Slice1Clone.SetActive(false);

        Source13 = GameObject.Find("Source13").GetComponent<AudioSource>();
        Paper = Resources.Load<AudioClip>("Audio/Sound/Paper");
    }

    void Update()
    {
    }
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Slice1" && Input.GetMouseButtonUp(0))
        {
            Source13.clip = Paper;
            Source13.Play();
            gameObject.SetActive(false);
            Slice1Clone.SetActive(true);
            GameObject.Find("Scene13Controll").GetComponent<Scene13Controll>().CheckSlices++;
        }
    }
}
