/*
 * Moves this stair sideways every frame and reports to Scene34Controll which named markers it
 * overlaps. Start picks leftward motion. Touching an object named "Left" or "Right" sets that
 * direction and clears the other, so only one translation runs per frame. While the stair overlaps
 * "Big1" or "Big2", the matching flag on Scene34Controll stays true, and leaving clears it.
 */
using UnityEngine;

public class BigStairTrigger : MonoBehaviour {

    private bool GoRight;
    private bool GoLeft;

    void Start() {
        GoLeft = true;
    }

    void Update() {
        if (GoLeft) {
            // Translate moves 0.2 units per Update call, so the distance covered per second
            // follows the frame rate.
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
        if (coll.gameObject.name == "Big1")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Big1 = true;
        }

        if (coll.gameObject.name == "Big2")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Big2 = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll) {
        if (coll.gameObject.name == "Big1")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Big1 = false;
        }

        if (coll.gameObject.name == "Big2")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Big2 = false;
        }
    }

}
