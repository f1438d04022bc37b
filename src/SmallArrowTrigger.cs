/*
 * Keeps Scene37Controll.SmallBool true while this object overlaps SmallTrigger and false once it
 * leaves; that flag decides whether the small clock hand can be picked up.
 */
using UnityEngine;

public class SmallArrowTrigger : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {

        if (coll.gameObject.name == "SmallTrigger")
        {
            // OnTriggerStay2D runs on every physics step of the overlap, so the controller is
            // looked up and the flag is written each time.
            GameObject.Find("Scene37Controller").GetComponent<Scene37Controll>().SmallBool = true;
        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {

        if (coll.gameObject.name == "SmallTrigger")
        {
            GameObject.Find("Scene37Controller").GetComponent<Scene37Controll>().SmallBool = false;
        }
    }
}
