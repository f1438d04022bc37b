/*
 * Keeps Scene2Controll.canfinish true while this trigger overlaps a collider named NextLevel, and
 * sets it to false when that collider leaves.
 */
using UnityEngine;

public class lcheck : MonoBehaviour
{
	void OnTriggerStay2D (Collider2D coll)
	{
		if(coll.gameObject.name == "NextLevel")
		{
			GameObject.Find("Scene2Controll").GetComponent<Scene2Controll>().canfinish = true;
		}
	}
	void OnTriggerExit2D (Collider2D coll)
	{
		if(coll.gameObject.name == "NextLevel")
		{
			GameObject.Find("Scene2Controll").GetComponent<Scene2Controll>().canfinish = false;
		}
	}
}
