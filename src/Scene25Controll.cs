/*
 * Runs a four-statue rotation puzzle. Each click on a Gorgulie plays a click sound and advances
 * its counter. Update shows a sprite for each counter value, with each statue using its own order,
 * and wraps 4 back to 0. When the counters reach 2, 1, 3 and 3, the statues and Prison are moved
 * off screen half a second later and NextLevel appears. Clicking NextLevel fades out and loads the
 * next scene.
 */
using UnityEngine;

public class Scene25Controll : MonoBehaviour
{
    GameObject Gorgulie1;
    GameObject Gorgulie2;
    GameObject Gorgulie3;
    GameObject Gorgulie4;
    /// <summary>
    /// One click counter per statue, kept between 0 and 3 across frames: reaching 4 shows the last
    /// sprite and resets to 0. At 0 no branch runs, so the sprite from the previous step stays.
    /// </summary>
    int G1;
    int G2;
    int G3;
    int G4;

    Sprite GPos1;
    Sprite GPos2;
    Sprite GPos3;
    Sprite GPos4;
    Sprite[] sprites;

    bool GoFinish;
    GameObject NextLevel;
    GameObject Prison;

    AudioSource Source25;
    AudioClip MenuButton;
    Animator DarkEffectAnim;

    // Use this for initialization
    void Start()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source25 = GameObject.Find("Source25").GetComponent<AudioSource>();
        MenuButton = Resources.Load<AudioClip>("Audio/Sound/MenuButton");

        NextLevel = GameObject.Find("NextLevel");
        Prison = GameObject.Find("Prison");
        Gorgulie1 = GameObject.Find("Gorgulie1");
        Gorgulie2 = GameObject.Find("Gorgulie2");
        Gorgulie3 = GameObject.Find("Gorgulie3");
        Gorgulie4 = GameObject.Find("Gorgulie4");

        // The first four sprites of the atlas, in load order, are the four sprites every statue
        // cycles through.
        sprites = Resources.LoadAll<Sprite>("Atlases/Atlas4-20-25");
        GPos1 = sprites[0];
        GPos2 = sprites[1];
        GPos3 = sprites[2];
        GPos4 = sprites[3];
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 worldPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool hitGorgulie1 = Gorgulie1.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitGorgulie1 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source25.clip = MenuButton;
            Source25.Play();
            G1 = G1 + 1;
        }
        // The sprite is reassigned every frame from the counter, not only on a click. Statue 1
        // cycles GPos1, GPos2, GPos3, GPos4. For example, four clicks from 0 give 1, 2, 3, then 4,
        // which shows GPos4 and resets to 0.
        if (G1 == 1)
        {
            Gorgulie1.GetComponent<SpriteRenderer>().sprite = GPos1;
        }
        if (G1 == 2)
        {
            Gorgulie1.GetComponent<SpriteRenderer>().sprite = GPos2;
        }
        if (G1 == 3)
        {
            Gorgulie1.GetComponent<SpriteRenderer>().sprite = GPos3;
        }
        if (G1 == 4)
        {
            Gorgulie1.GetComponent<SpriteRenderer>().sprite = GPos4;
            G1 = 0;
        }

        bool hitGorgulie2 = Gorgulie2.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitGorgulie2 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source25.clip = MenuButton;
            Source25.Play();
            G2 = G2 + 1;
        }
        // Statue 2 cycles GPos2, GPos1, GPos4, GPos3, so its solution value G2 == 1 shows GPos2.
        if (G2 == 1)
        {
            Gorgulie2.GetComponent<SpriteRenderer>().sprite = GPos2;
        }
        if (G2 == 2)
        {
            Gorgulie2.GetComponent<SpriteRenderer>().sprite = GPos1;
        }
        if (G2 == 3)
        {
            Gorgulie2.GetComponent<SpriteRenderer>().sprite = GPos4;
        }
        if (G2 == 4)
        {
            Gorgulie2.GetComponent<SpriteRenderer>().sprite = GPos3;
            G2 = 0;
        }

        bool hitGorgulie3 = Gorgulie3.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitGorgulie3 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source25.clip = MenuButton;
            Source25.Play();
            G3 = G3 + 1;
        }
        // Statue 3 cycles GPos3, GPos1, GPos2, GPos4, so its solution value G3 == 3 shows GPos2.
        if (G3 == 1)
        {
            Gorgulie3.GetComponent<SpriteRenderer>().sprite = GPos3;
        }
        if (G3 == 2)
        {
            Gorgulie3.GetComponent<SpriteRenderer>().sprite = GPos1;
        }
        if (G3 == 3)
        {
            Gorgulie3.GetComponent<SpriteRenderer>().sprite = GPos2;
        }
        if (G3 == 4)
        {
            Gorgulie3.GetComponent<SpriteRenderer>().sprite = GPos4;
            G3 = 0;
        }


        bool hitGorgulie4 = Gorgulie4.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitGorgulie4 && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source25.clip = MenuButton;
            Source25.Play();
            G4 = G4 + 1;
        }
        // Statue 4 cycles GPos4, GPos3, GPos2, GPos1, so its solution value G4 == 3 shows GPos2.
        if (G4 == 1)
        {
            Gorgulie4.GetComponent<SpriteRenderer>().sprite = GPos4;
        }
        if (G4 == 2)
        {
            Gorgulie4.GetComponent<SpriteRenderer>().sprite = GPos3;
        }
        if (G4 == 3)
        {
            Gorgulie4.GetComponent<SpriteRenderer>().sprite = GPos2;
        }
        if (G4 == 4)
        {
            Gorgulie4.GetComponent<SpriteRenderer>().sprite = GPos1;
            G4 = 0;
        }



        // In the solution all four statues show GPos2: G1 2, G2 1, G3 3 and G4 3. GoFinish keeps
        // Finish from being scheduled again on later frames while the counters stay put.
        if (G1 == 2 && G2 == 1 && G3 == 3 && G4 == 3 && GoFinish == false)
        {
            Invoke("Finish", 0.5f);
            GoFinish = true;
        }

        bool hitNextLevel = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(worldPosition);
        if (hitNextLevel && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2);
        }
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 29);
        UnityEngine.SceneManagement.SceneManager.LoadScene("26SpearsScene");
    }

    void Finish()
    {
        // NextLevel moves to the origin, where clicks can reach it. The statues and Prison are
        // parked at x = -100, out of view and out of their click tests.
        NextLevel.transform.position = new Vector3(0, 0);
        Gorgulie1.transform.position = new Vector2(-100, 0);
        Gorgulie2.transform.position = new Vector2(-100, 0);
        Gorgulie3.transform.position = new Vector2(-100, 0);
        Gorgulie4.transform.position = new Vector2(-100, 0);
        Prison.transform.position = new Vector2(-100, 0);
    }
}
