/*
 * Shows the F33 caption in the saved language once the screamer head appears, then hides it.
 * Update waits for Screamer1Head to become active and schedules Taks 4 seconds later. From then on
 * it counts Timer down, so the caption stays visible for 3 seconds.
 */
using UnityEngine;

public class LScene33 : MonoBehaviour {
    private GameObject F33;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    private GameObject Screamer1Head;
    private bool ok, ok2;

    private float Timer = 3f;

    void Start() {

        Screamer1Head = GameObject.Find("Screamer1Head");



        F33 = GameObject.Find("F33");
        // F33 stays hidden until Taks runs; the sprite below is still set on the inactive object.
        F33.SetActive(false);
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        // Language 1 picks the English atlas and 2 the Russian one; any other value leaves the
        // sprite as it is.
        language = PlayerPrefs.GetInt("Language");
        if (language == 1)
        {
            F33.GetComponent<SpriteRenderer>().sprite = ENG[32];
        }
        if (language == 2)
        {
            F33.GetComponent<SpriteRenderer>().sprite = RU[29];
        }
    }

    void Update() {
        if (Screamer1Head.activeInHierarchy && !ok2 )
        {
            // ok2 makes the Invoke happen once, even though the head stays active for many frames.
            ok2 = true;
            Invoke("Taks", 4);
        }

        if (ok) {
            Timer -= Time.deltaTime;
            if (Timer <= 0) {
                F33.SetActive(false);

            }
        }
    }

    void Taks() {
        ok = true;
        F33.SetActive(true);
    }


}
