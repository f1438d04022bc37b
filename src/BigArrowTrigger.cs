/*
 * Keeps Scene37Controll.BigBool true while this object overlaps BigTrigger and false once it
 * leaves; that flag decides whether the big clock hand can be picked up.
 */
using UnityEngine;

public class BigArrowTrigger : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {

        if (coll.gameObject.name == "BigTrigger")
        {
            // OnTriggerStay2D runs on every physics step of the overlap, so the flag is written
            // again each time.
            GameObject.Find("Scene37Controller").GetComponent<Scene37Controll>().BigBool = true;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {

        if (coll.gameObject.name == "BigTrigger")
        {
            GameObject.Find("Scene37Controller").GetComponent<Scene37Controll>().BigBool = false;
        }
    }
}
