/*
 * On touching the object named CaminTrigger, this object hides itself and tells Scene39Controll to
 * move the doors to the centre.
 */
using UnityEngine;

public class AlbomTrigger : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.name == "CaminTrigger")
        {
            gameObject.SetActive(false);
            GameObject.Find("Scene39Controll").GetComponent<Scene39Controll>().DoorsToCenter();
        }
    }
}
