/*
 * If the Slice5 collider is inside this trigger on the frame the mouse button is released, plays
 * the paper sound, swaps this object for Slice5Clone and adds one to Scene13Controll.CheckSlices.
 * Deactivating itself stops any further counting.
 */
using UnityEngine;

public class Slice5Trigger : MonoBehaviour {

    GameObject Slice5Clone;
    private AudioSource Source13;
    private AudioClip Paper;
    // Use this for initialization
    void Awake () {
        Slice5Clone = GameObject.Find("Slice5Clone");
        Slice5Clone.SetActive(false);
        Source13 = GameObject.Find("Source13").GetComponent<AudioSource>();
        Paper = Resources.Load<AudioClip>("Audio/Sound/Paper");
    }
	
	void OnTriggerStay2D (Collider2D coll) {
	    if (coll.gameObject.name == "Slice5" && Input.GetMouseButtonUp(0))
        {
            Source13.clip = Paper;
            Source13.Play();
            gameObject.SetActive(false);
            Slice5Clone.SetActive(true);
            GameObject.Find("Scene13Controll").GetComponent<Scene13Controll>().CheckSlices++;
        }
	}
}
