/*
 * Slides this stair sideways every frame and reports to Scene34Controll which markers it overlaps.
 * Unlike the other two stairs, it starts moving right. Touching "Left" or "Right" sets that
 * direction and clears the other. While the stair overlaps "Mid1" or "Mid2", the matching Middle
 * flag stays true, and leaving clears it.
 */
using UnityEngine;

public class MiddleStairTrigger : MonoBehaviour {
    private bool GoRight;
    private bool GoLeft;

    void Start() {
        GoRight = true;
    }

    void Update() {
        if (GoLeft) {
            // Each Update moves the stair 0.2 units, so its speed per second depends on the frame
            // rate.
            gameObject.transform.Translate(Vector2.left * 0.2f);
        }
        if (GoRight)
        {
            gameObject.transform.Translate(Vector2.right * 0.2f);
        }
    }

    private void OnTriggerEnter2D(Collider2D coll) {
        if (coll.gameObject.name == "Left")
        {
            GoLeft = true;
            GoRight = false;
        }

        if (coll.gameObject.name == "Right")
        {
            GoLeft = false;
            GoRight = true;
        }
    }

    private void OnTriggerStay2D(Collider2D coll) {
        // OnTriggerStay2D repeats while the overlap lasts, so the flag is rewritten on every
        // physics step until OnTriggerExit2D clears it.
        if (coll.gameObject.name == "Mid1")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Middle1 = true;
        }

        if (coll.gameObject.name == "Mid2")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Middle2 = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll) {
        if(coll.gameObject.name == "Mid1")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Middle1 = false;
        }

        if (coll.gameObject.name == "Mid2")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Middle2 = false;
        }
    }

}
