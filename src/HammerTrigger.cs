/*
 * Plays a glass sound and shows one of five mirror objects when this trigger enters a collider
 * named "M1" to "M5". Mirror references are taken in Awake, and the audio source and clip in
 * Start. Each branch assigns the clip before Play, so the source always plays the glass sound.
 */
using UnityEngine;

public class HammerTrigger : MonoBehaviour {

    private GameObject Mirror1, Mirror2, Mirror3, Mirror4, Mirror5;

    private AudioSource Source36;
    private AudioClip Glass;

    void Start() {
        Source36 = GameObject.Find("Source36").GetComponent<AudioSource>();
        Glass = Resources.Load<AudioClip>("Audio/Sound/Glass");
    }

    /// <summary>
    /// Awake runs before any Start in the scene, so these GameObject.Find lookups, which only
    /// return active objects, happen ahead of every script's Start.
    /// </summary>
    void Awake() {
        Mirror1 = GameObject.Find("Mirror1");
        Mirror2 = GameObject.Find("Mirror2");
        Mirror3 = GameObject.Find("Mirror3");
        Mirror4 = GameObject.Find("Mirror4");
        Mirror5 = GameObject.Find("Mirror5");
    }

    private void OnTriggerEnter2D(Collider2D coll) {
        if (coll.gameObject.name == "M1")
        {
            Source36.clip = Glass;
            Source36.Play();
            // Activating a mirror that is already active changes nothing, but the sound still
            // replays on each new entry.
            Mirror1.SetActive(true);
        }

        if (coll.gameObject.name == "M2")
        {
            Source36.clip = Glass;
            Source36.Play();
            Mirror2.SetActive(true);
        }

        if (coll.gameObject.name == "M3")
        {
            Source36.clip = Glass;
            Source36.Play();
            Mirror3.SetActive(true);
        }

        if (coll.gameObject.name == "M4")
        {
            Source36.clip = Glass;
            Source36.Play();
            Mirror4.SetActive(true);
        }

        if (coll.gameObject.name == "M5")
        {
            Source36.clip = Glass;
            Source36.Play();
            Mirror5.SetActive(true);
        }
    }
}
