/*
 * Runs a three-door guessing scene. RandomInt holds the right door, 1 to 3, because Random.Range
 * with int arguments excludes the upper bound. Clicking the right door calls FinishOk, which fades
 * out and loads the mirrors scene after 2 seconds. Clicking a wrong one vibrates, plays the
 * scream, rerolls the right door and flashes Screem for 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sene35Controll : MonoBehaviour {
    private GameObject Door1, Door2, Door3;

    private int RandomInt;
    private GameObject Screem;


    private AudioSource Source35;
    private AudioClip Screem2;
    private Animator DarkEffectAnim;

    void Start() {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source35 = GameObject.Find("Source35").GetComponent<AudioSource>();
        Screem2 = Resources.Load<AudioClip>("Audio/Sound/Screem2");

        Screem = GameObject.Find("Screem");
        // Screem is hidden at the start so it only appears during the flash after a wrong guess.
        Screem.SetActive(false);
        RandomInt = Random.Range(1, 4);
        Door1 = GameObject.Find("Door1");
        Door2 = GameObject.Find("Door2");
        Door3 = GameObject.Find("Door3");
    }

    void Update() {
        Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (Door1.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            if (RandomInt == 1) {
                FinishOk();
            }

            // This check uses the value from before any reroll in this frame, because FinishOk
            // does not change RandomInt.
            if (RandomInt != 1)
            {

                Handheld.Vibrate();
                Source35.clip = Screem2;
                Source35.Play();



                // The reroll can land on any door, including the same one. For example, with
                // RandomInt 2, a click on Door1 may leave it at 2 or move it to 1 or 3.
                RandomVoid();
                ShowScreem();
            }
        }

        if (Door2.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            if (RandomInt == 2)
            {
                FinishOk();
            }

            if (RandomInt != 2)
            {

                Handheld.Vibrate();

                Source35.clip = Screem2;
                Source35.Play();

                RandomVoid();
                ShowScreem();
            }
        }

        if (Door3.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            if (RandomInt == 3)
            {
                FinishOk();
            }

            if (RandomInt != 3)
            {

                Handheld.Vibrate();
                Source35.clip = Screem2;
                Source35.Play();
                RandomVoid();
                ShowScreem();
            }
        }
    }

    /// <summary>
    /// Screem is shown and OffScreem hides it 0.2 seconds later, giving a short flash on each wrong
    /// guess.
    /// </summary>
    void ShowScreem() {
        Screem.SetActive(true);
        Invoke("OffScreem", 0.2f);
    }

    void OffScreem() {
        Screem.SetActive(false);
    }

    void RandomVoid()
    {
        RandomInt = Random.Range(1, 4);
    }

    void FinishOk() {
        DarkEffectAnim.SetBool("In", false);
        DarkEffectAnim.SetBool("Out", true);

        // The 2-second delay lets the dark effect's Out state play before NextLevelVoid saves
        // level 38 and loads the next scene.
        Invoke("NextLevelVoid", 2f);
    }

    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 38);
        SceneManager.LoadScene("36MirrorsRoom");
    }
}
