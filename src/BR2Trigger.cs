/*
 * Sets Scene30Controll.Trigger2 while a collider named Trigger2 stays inside this trigger, but
 * only once Scene30Controll has set b2.
 */
using UnityEngine;

public class BR2Trigger : MonoBehaviour {
	public bool NowCan2;
	
	void OnTriggerStay2D (Collider2D coll){
		if (coll.gameObject.name == "Trigger2" && GameObject.Find ("Scene30Controll").GetComponent<Scene30Controll> ().b2) {
			GameObject.Find ("Scene30Controll").GetComponent<Scene30Controll> ().Trigger2 = true;
		}
	}
}
