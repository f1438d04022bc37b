/*
 * Reveals the letters J, O, H and N as matching item colliders enter this trigger, with a sound
 * for each. Once all four are showing, it sets Scene20Controll.Rdy a single time, and one second
 * later it hides that controller's SpiritBoardItem.
 */
using UnityEngine;

public class RBTrigger : MonoBehaviour
{
	private GameObject J;
	private GameObject O;
	private GameObject H;
	private GameObject N;
	private bool Ok;
	private AudioSource Source20;
	private AudioClip JhonClin;
	/// <summary>
	/// Runs in Awake so the letters are found while still active, since GameObject.Find skips
	/// inactive objects, and so they are hidden before any Update.
	/// </summary>
	private void Awake()
	{
		J = GameObject.Find("J");
		O = GameObject.Find("O");
		H = GameObject.Find("H");
		N = GameObject.Find("N");
		J.SetActive(false);
		O.SetActive(false);
		H.SetActive(false);
		N.SetActive(false);
	}
	// Use this for initialization
	void Start ()
	{
		Source20 = GameObject.Find("Source20").GetComponent<AudioSource>();
		JhonClin = Resources.Load<AudioClip>("Audio/Sound/Jhon");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Ok latches, so the flag and the delayed hide happen only once, even though all four
		// letters stay active.
		if(J.activeInHierarchy&&O.activeInHierarchy&&H.activeInHierarchy&&N.activeInHierarchy&&!Ok)
		{
			Ok = true;
			GameObject.Find("Scene20Controll").GetComponent<Scene20Controll>().Rdy = true;
			Invoke("OffBoard",1f);
		}
	}
	private void OffBoard ()
	{
		GameObject.Find("Scene20Controll").GetComponent<Scene20Controll>().SpiritBoardItem.SetActive(false);
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		// Each name check is separate; re-entering an item replays the sound and re-activates a
		// letter that is already shown, with no other effect.
		if(coll.gameObject.name == "JItem")
		{
			Source20.clip = JhonClin; Source20.Play();
			J.SetActive(true);
		}
		if(coll.gameObject.name == "OItem")
		{
			Source20.clip = JhonClin; Source20.Play();
			O.SetActive(true);
		}
		if(coll.gameObject.name == "HItem")
		{
			Source20.clip = JhonClin; Source20.Play();
			H.SetActive(true);
		}
		if(coll.gameObject.name == "NItem")
		{
			Source20.clip = JhonClin; Source20.Play();
			N.SetActive(true);
		}
	}
}
