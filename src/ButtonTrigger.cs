/*
 * Keeps an upper-row slider between y 0.4 and 1.4 and reports to Scene14Controll whether it
 * overlaps the trigger collider named "Up". Scene14Controll drags the slider vertically in its own
 * Update, and this component clamps it. The physics callbacks then set or clear the flag chosen by
 * the slider's own object name: button1GO to button7GO map to button1 to button7. An object with
 * any other name, or an overlap with any other collider, changes no flag.
 */
using UnityEngine;

public class ButtonTrigger : MonoBehaviour {

	void Update () {
        // Clamps y to the range [0.4, 1.4] and keeps x, so y 1.7 becomes 1.4 and y 0.1 becomes
        // 0.4; assigning a Vector2 to position also sets z to 0.
        if(gameObject.transform.position.y > 1.4f)
        {
            gameObject.transform.position = new Vector2(gameObject.transform.position.x, 1.4f);
        }
        if (gameObject.transform.position.y < 0.4f)
        {
            gameObject.transform.position = new Vector2(gameObject.transform.position.x, 0.4f);
        }
    }

    /// <summary>
    /// Runs on each physics step while the overlap lasts, so the flag is set again every step. If
    /// no active object named Scene14Controll exists, GameObject.Find returns null and the call
    /// throws.
    /// </summary>
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Up" && gameObject.name == "button1GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button1 = true;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button2GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button2 = true;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button3GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button3 = true;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button4GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button4 = true;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button5GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button5 = true;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button6GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button6 = true;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button7GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button7 = true;
        }
    }

    /// <summary>
    /// Clears the same flag when the Up collider stops overlapping, so a slider dragged back off
    /// the trigger undoes its part of the finish check.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "Up" && gameObject.name == "button1GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button1 = false;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button2GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button2 = false;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button3GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button3 = false;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button4GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button4 = false;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button5GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button5 = false;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button6GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button6 = false;
        }
        if (coll.gameObject.name == "Up" && gameObject.name == "button7GO")
        {
            GameObject.Find("Scene14Controll").GetComponent<Scene14Controll>().button7 = false;
        }
    }
}
