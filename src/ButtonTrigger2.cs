/*
 * Does the same job as the upper-row slider logic, for the lower row. The slider is held between y
 * -1.329 and -0.338, and the flag it drives on Scene14Controll is set while it overlaps the
 * collider named "Down" and cleared when that overlap ends. The slider's own name picks the flag,
 * with button8GO to button14GO mapping to button8 to button14; other names are ignored.
 * Scene14Controll supplies the vertical dragging and reads the flags.
 */
using UnityEngine;

public class ButtonTrigger2 : MonoBehaviour {

	void Update () {
        // The upper bound is checked first, then the lower one, so y -0.2 becomes -0.338 and y
        // -1.5 becomes -1.329. x is kept, and z is set to 0 by the Vector2 assignment.
        if (gameObject.transform.position.y > -0.338f)
        {
            gameObject.transform.position = new Vector2(gameObject.transform.position.x, -0.338f);
        }
        if (gameObject.transform.position.y < -1.329f)
        {
            gameObject.transform.position = new Vector2(gameObject.transform.position.x, -1.329f);
        }
    }

    /// <summary>
    /// Fires every physics step during the overlap, and both names must match, so an Up collider
    /// never sets a lower-row flag. If the Scene14Controll object is missing, Find returns null and
    /// the call throws.
    /// </summary>
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Down" && gameObject.name == "button8GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button8 = true;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button9GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button9 = true;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button10GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button10 = true;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button11GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button11 = true;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button12GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button12 = true;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button13GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button13 = true;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button14GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button14 = true;
        }
    }

    /// <summary>
    /// Leaving the Down collider resets the flag, so all seven lower flags are true only while each
    /// lower slider still sits on that collider.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Down" && gameObject.name == "button8GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button8 = false;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button9GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button9 = false;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button10GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button10 = false;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button11GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button11 = false;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button12GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button12 = false;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button13GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button13 = false;
        }
        if (coll.gameObject.name == "Down" && gameObject.name == "button14GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button14 = false;
        }
    }
}
