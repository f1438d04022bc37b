/*
 * Three box triggers and a key trigger feed puzzle state into Scene32Controll. When an object
 * named Weight enters a box, the box plays a click on the Source32 audio source, hides itself and
 * moves away, reveals its hidden item, and adds one to Scene32Controll.CountPos. The key trigger,
 * on touching Lock1 or Lock2, plays the unlock sound, hides that lock and sets the matching Key1Ok
 * or Key2Ok flag. Each class looks up its objects by name in Start, so those names must exist when
 * the scene starts.
 */
using UnityEngine;

public class Box1Trigger : MonoBehaviour {
	private GameObject Box1Item;
	private AudioSource Source32;
	private AudioClip MenuButton;

	void Start () {
		Source32 = GameObject.Find ("Source32").GetComponent<AudioSource> ();
		MenuButton = Resources.Load<AudioClip>("Audio/Sound/MenuButton");
		// The item is found while still active and only then hidden, because GameObject.Find does
		// not return inactive objects.
		Box1Item = GameObject.Find ("Box1Item");
		Box1Item.SetActive (false);
	}
	
	void OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.name == "Weight") {
			Source32.clip = MenuButton;
			Source32.Play ();
			// Deactivating the box stops its trigger events, so it adds to CountPos once unless it
			// is switched back on.
			gameObject.SetActive (false);
			gameObject.transform.position = new Vector2 (-100, 0);
			Box1Item.SetActive (true);
			GameObject.Find ("Scene32Controll").GetComponent<Scene32Controll> ().CountPos ++;
		}
	}
}

public class Box2Trigger : MonoBehaviour {
	private GameObject Box2Item;
	private AudioSource Source32;
	private AudioClip MenuButton;
	
	void Start () {
		Source32 = GameObject.Find ("Source32").GetComponent<AudioSource> ();
		MenuButton = Resources.Load<AudioClip>("Audio/Sound/MenuButton");
		Box2Item = GameObject.Find ("Box2Item");
		Box2Item.SetActive (false);
	}
	
	void OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.name == "Weight") {	
			Source32.clip = MenuButton;
			Source32.Play ();
			gameObject.SetActive (false);
			gameObject.transform.position = new Vector2 (-100, 0);
			Box2Item.SetActive (true);
			GameObject.Find ("Scene32Controll").GetComponent<Scene32Controll> ().CountPos ++;
		}
	}
}

public class Box3Trigger : MonoBehaviour {
	private GameObject Box3Item;
	private AudioSource Source32;
	private AudioClip MenuButton;
	
	void Start () {
		Source32 = GameObject.Find ("Source32").GetComponent<AudioSource> ();
		MenuButton = Resources.Load<AudioClip>("Audio/Sound/MenuButton");
		Box3Item = GameObject.Find ("Box3Item");
		Box3Item.SetActive (false);
	}
	
	void OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.name == "Weight") {		
			Source32.clip = MenuButton;
			Source32.Play ();
			gameObject.SetActive (false);
			gameObject.transform.position = new Vector2 (-100, 0);
			Box3Item.SetActive (true);
			GameObject.Find ("Scene32Controll").GetComponent<Scene32Controll> ().CountPos ++;
		}
	}
}

public class KeyItemTrigger : MonoBehaviour {

	void Start () {
		Source32 = GameObject.Find ("Source32").GetComponent<AudioSource> ();
		OpenLock = Resources.Load<AudioClip>("Audio/Sound/OpenLock");
		Lock1 = GameObject.Find ("Lock1");
		Lock2 = GameObject.Find ("Lock2");	
	}
	private GameObject Lock1;
	private GameObject Lock2;
	private AudioSource Source32;
	private AudioClip OpenLock;
	void OnTriggerEnter2D (Collider2D coll){
		// The two checks are independent, so the one key can open either lock, depending on which
		// it touches.
		if (coll.gameObject.name == "Lock1") {		
			Source32.clip = OpenLock;
			Source32.Play ();
			Lock1.SetActive (false);
			GameObject.Find ("Scene32Controll").GetComponent<Scene32Controll> ().Key1Ok = true;
		}
		
		if (coll.gameObject.name == "Lock2") {
			Source32.clip = OpenLock;
			Source32.Play ();
			Lock2.SetActive (false);
			GameObject.Find ("Scene32Controll").GetComponent<Scene32Controll> ().Key2Ok = true;
		}
	}
}
