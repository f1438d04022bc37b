/*
 * Unlocks up to three locks when the object carrying this script overlaps them. Each matching
 * trigger plays the unlock sound on Source24, parks the lock off screen and deactivates it. It
 * then sets the matching canopen flag on the LomTrigger attached to LomItem, so that board can be
 * broken afterwards.
 */
using UnityEngine;

public class KeyTrigger : MonoBehaviour
{
    GameObject Lock1;
    GameObject Lock2;
    GameObject Lock3;

    AudioSource Source24;
    AudioClip OpenLock;
    GameObject LomItem;

    void Awake()
    {
        // LomItem is looked up in Awake, which runs before any Start. Scene24Manager.Start
        // deactivates LomItem, and GameObject.Find does not return inactive objects.
        LomItem = GameObject.Find("LomItem");
    }

    // Use this for initialization
    void Start()
    {
        Source24 = GameObject.Find("Source24").GetComponent<AudioSource>();
        OpenLock = Resources.Load<AudioClip>("Audio/Sound/OpenLock");

        Lock1 = GameObject.Find("Lock1");
        Lock2 = GameObject.Find("Lock2");
        Lock3 = GameObject.Find("Lock3");
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Lock1")
        {
            Source24.clip = OpenLock;
            Source24.Play();
            Lock1.transform.position = new Vector2(-100, 0);
            Lock1.SetActive(false);
            LomItem.GetComponent<LomTrigger>().canopen1 = true;
        }
        if (coll.gameObject.name == "Lock2")
        {
            Source24.clip = OpenLock;
            Source24.Play();
            Lock2.transform.position = new Vector2(-100, 0);
            Lock2.SetActive(false);
            LomItem.GetComponent<LomTrigger>().canopen2 = true;
        }
        if (coll.gameObject.name == "Lock3")
        {
            Source24.clip = OpenLock;
            Source24.Play();
            Lock3.transform.position = new Vector2(-100, 0);
            Lock3.SetActive(false);
            LomItem.GetComponent<LomTrigger>().canopen3 = true;
        }
    }
}
