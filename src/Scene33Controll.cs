/*
 * Runs the screamer scene. After the fade-in, a 2-second timer shows Screamer1Head with vibration
 * and a scream sound. OffHead hides the head 4 seconds later and moves NextLevel to (1, 0). A
 * click on NextLevel at any time fades out and, 2 seconds later, saves level 36 and loads the
 * stair scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene33Controll : MonoBehaviour {
    private GameObject Screamer1Head;
    private bool ok;
    private GameObject NextLevel;


    private AudioSource Source33;
    private AudioClip Screem1;
    private Animator DarkEffectAnim;
    private float Timer = 2f;

    void Start() {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source33 = GameObject.Find("Source33").GetComponent<AudioSource>();
        Screem1 = Resources.Load<AudioClip>("Audio/Sound/Screem1");

        NextLevel = GameObject.Find("NextLevel");

        Screamer1Head = GameObject.Find("Screamer1Head");
        // The head is hidden right away; setting ok then arms the countdown in Update.
        Screamer1Head.SetActive(false);
        ok = true;

    }

    void Update() {
        if (ok)
        {
            Timer -= Time.deltaTime;
            if (Timer <= 0)
            {
                // Clearing ok first makes the screamer fire once, even though Timer stays at or
                // below zero.
                ok = false;
                Screamer1Head.SetActive(true);
                Handheld.Vibrate();
                Source33.clip = Screem1;
                Source33.Play();
                Invoke("OffHead", 4f);
            }
        }

        Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // This check does not depend on OffHead having run, so NextLevel responds wherever it
        // currently sits.
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2f);
        }
    }

    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 36);
        SceneManager.LoadScene("34MoveStairs");
    }

    void OffHead()
    {
        Screamer1Head.SetActive(false);
        NextLevel.transform.position = new Vector2(1f, 0);
    }
}
