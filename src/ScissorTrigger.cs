/*
 * When a collider named Caution enters, hides the Caution object cached in Start and asks
 * Scene15Controll to move NextLevel into place.
 */
using UnityEngine;

public class ScissorTrigger : MonoBehaviour {

    private GameObject Caution;
	// Use this for initialization
	void Start () {
        Caution = GameObject.Find("Caution");
	}
	
	void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "Caution")
        {
            Caution.SetActive(false);
            GameObject.Find("Scene15Controll").GetComponent<Scene15Controll>().GoFinish14();
        }
    }
}
