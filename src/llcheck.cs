/*
 * Keeps Scene3Controll.canfinish true only while this trigger overlaps NextLevel, clearing it on
 * exit so that the NextLevel click needs that overlap.
 */
using UnityEngine;

public class llcheck : MonoBehaviour
{
    private void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "NextLevel")
        {
            GameObject.Find("Scene3Controll").GetComponent<Scene3Controll>().canfinish = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "NextLevel")
        {
            GameObject.Find("Scene3Controll").GetComponent<Scene3Controll>().canfinish = false;
        }
    }
}
