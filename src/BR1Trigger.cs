/*
 * Sets Scene30Controll.Trigger1 while a collider named Trigger1 stays inside this trigger, but
 * only once Scene30Controll has set b1.
 */
using UnityEngine;

public class BR1Trigger : MonoBehaviour {
	public bool NowCan1;
	
	void OnTriggerStay2D (Collider2D coll){
		if (coll.gameObject.name == "Trigger1" && GameObject.Find ("Scene30Controll").GetComponent<Scene30Controll> ().b1) {				
			GameObject.Find ("Scene30Controll").GetComponent<Scene30Controll> ().Trigger1 = true;
		}
	}
}
