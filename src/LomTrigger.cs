/*
 * Breaks wooden boards when the object carrying this script enters their triggers. A board breaks
 * only after its canopen flag is set, which KeyTrigger does when the matching lock opens. Breaking
 * plays the crash sound on Source24, moves the board off screen and deactivates it, and
 * Scene24Manager watches for that to finish the level.
 */
using UnityEngine;

public class LomTrigger : MonoBehaviour
{
    GameObject WoodBoard1;
    GameObject WoodBoard2;
    GameObject WoodBoard3;

    /// <summary>
    /// Set to true by KeyTrigger. Nothing here resets them, so once a board is unlocked it stays
    /// breakable.
    /// </summary>
    public bool canopen1;
    public bool canopen2;
    public bool canopen3;

    AudioSource Source24;
    AudioClip DeskCrash;

    // Use this for initialization
    void Start()
    {
        Source24 = GameObject.Find("Source24").GetComponent<AudioSource>();
        DeskCrash = Resources.Load<AudioClip>("Audio/Sound/DeskCrash");

        WoodBoard1 = GameObject.Find("WoodBoard1");
        WoodBoard2 = GameObject.Find("WoodBoard2");
        WoodBoard3 = GameObject.Find("WoodBoard3");
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "WoodBoard1" && canopen1 == true)
        {
            Source24.clip = DeskCrash;
            Source24.Play();
            WoodBoard1.transform.position = new Vector2(-100, 0);
            WoodBoard1.SetActive(false);
        }
        if (coll.gameObject.name == "WoodBoard2" && canopen2 == true)
        {
            Source24.clip = DeskCrash;
            Source24.Play();
            WoodBoard2.transform.position = new Vector2(-100, 0);
            WoodBoard2.SetActive(false);
        }
        if (coll.gameObject.name == "WoodBoard3" && canopen3 == true)
        {
            Source24.clip = DeskCrash;
            Source24.Play();
            WoodBoard3.transform.position = new Vector2(-100, 0);
            WoodBoard3.SetActive(false);
        }
    }
}
