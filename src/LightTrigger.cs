/*
 * Hides the Light object at start. When a collider named LightTrigger enters, it plays the lamp
 * sound, shows the light and sets GoFinish on Scene21Controll.
 */
using UnityEngine;

public class LightTrigger : MonoBehaviour
{
	private GameObject Light;
	private AudioSource Source21;
	private AudioClip Lamp;
	void Start ()
	{
		Source21 = GameObject.Find("Source21").GetComponent<AudioSource>();
		Lamp = Resources.Load<AudioClip>("Audio/Sound/Lamp");
		Light = GameObject.Find("Light");
		// Light is found before it is deactivated, because GameObject.Find does not return
		// inactive objects.
		Light.SetActive(false);
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.name == "LightTrigger")
		{
			Source21.clip = Lamp; Source21.Play();
			Light.SetActive(true);
			// Deactivating this object stops any further trigger events here.
			this.gameObject.SetActive(false);
			GameObject.Find("Scene21Controll").GetComponent<Scene21Controll>().GoFinish = true;
		}
	}
}
