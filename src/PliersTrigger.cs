/*
 * Plays the Lock clip and calls Scene4Controll.OffAll when this object's trigger collider meets an
 * object named Lock.
 */
using UnityEngine;

public class PliersTrigger : MonoBehaviour {

    private AudioSource Scene4Source;
    private AudioClip Lock;

    // Use this for initialization
    void Start ()
    {
        Scene4Source = GameObject.Find("Scene4Source").GetComponent<AudioSource>();
        Lock = Resources.Load<AudioClip>("Audio/Sound/Lock");
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // Matching by name means any object called Lock fires this.
        if (coll.gameObject.name == "Lock")
        {
            Scene4Source.clip = Lock;
            Scene4Source.Play();

            GameObject.Find("Scene4Controll").GetComponent<Scene4Controll>().OffAll();
        }
    }
}
