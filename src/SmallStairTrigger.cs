/*
 * Moves this stair sideways every frame and tells Scene34Controll which markers it overlaps. Start
 * sets leftward motion. Touching "Left" or "Right" sets that direction and clears the other, so
 * the two translations never both run. While the stair overlaps "Small1" or "Small2", the matching
 * Small flag is held true, and exiting clears it.
 */
using UnityEngine;

public class SmallStairTrigger : MonoBehaviour {

    private bool GoRight;
    private bool GoLeft;

    void Start() {
        GoLeft = true;
    }


    void Update() {
        if (GoLeft)
        {
            // The step is 0.2 units per Update, so the distance moved per second depends on the
            // frame rate.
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
        if (coll.gameObject.name == "Small1")
        {
            // Scene34Controll is looked up by name on each call, and the flag is rewritten on
            // every physics step until OnTriggerExit2D clears it.
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Small1 = true;
        }

        if (coll.gameObject.name == "Small2")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Small2 = true;
        }
    }

    private void OnTriggerExit2D(Collider2D coll) {
        if (coll.gameObject.name == "Small1")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Small1 = false;
        }

        if (coll.gameObject.name == "Small2")
        {
            GameObject.Find("Scene34Controll").GetComponent<Scene34Controll>().Small2 = false;
        }
    }
}
