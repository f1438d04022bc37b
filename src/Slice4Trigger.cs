/*
 * Accepts the fourth paper piece. When the collider named Slice4 overlaps this object as the mouse
 * is released, it plays the paper sound, shows Slice4Clone in its place and adds one to
 * CheckSlices.
 */
using UnityEngine;

public class Slice4Trigger : MonoBehaviour
{

    private GameObject Slice4Clone;

    private AudioSource Source13;

    // SFX
    private AudioClip Paper;

    void Awake()
    {
        Slice4Clone = GameObject.Find("Slice4Clone");
        Slice4Clone.SetActive(false);

        Source13 = GameObject.Find("Source13").GetComponent<AudioSource>();
        Paper = Resources.Load<AudioClip>("Audio/Sound/Paper");
    }

    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Slice4" && Input.GetMouseButtonUp(0))
        {
            // The shared Source13 takes the paper clip each time, so each new placement restarts
            // that sound.
            Source13.clip = Paper;
            Source13.Play();
            gameObject.SetActive(false);
            Slice4Clone.SetActive(true);
            GameObject.Find("Scene13Controll").GetComponent<Scene13Controll>().CheckSlices++;
        }
    }
}
