/*
 * Runs a two-ring alignment puzzle. Clicking any of Big1–Big4 turns BigCircle +5 degrees about z,
 * and clicking Small turns SmallCircle −5 degrees, so the rings rotate in opposite directions;
 * each click also plays a button sound. The twelve trigger scripts S1–S12 each set their matching
 * flag A1–A12 on the object named Scene28Controll while the collider named B1–B12 stays in their
 * trigger, and clear it when that collider leaves. Once all twelve flags are true in the same
 * frame, Update schedules FinishLevel once. FinishLevel fades the screen out, and two seconds
 * later the scene saves CurrentLevel 31 and loads 29ColumsScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene28Controll : MonoBehaviour {

    private GameObject BigCircle, SmallCircle;
    private GameObject Small, Big1, Big2, Big3, Big4;
    /// <summary>
    /// These flags are public because the S1–S12 scripts on other GameObjects write them. Each one
    /// is true only while its matching B collider overlaps its trigger.
    /// </summary>
    public bool A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12;

    /// <summary>
    /// Latches when the puzzle is solved, so FinishLevel is scheduled only once even though the
    /// all-flags check repeats every frame.
    /// </summary>
    private bool GoFinish;

    private AudioSource Source28;
    private AudioClip MenuButton;

    private Animator DarkEffectAnim;

    void Start ()
    {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source28 = GameObject.Find("Source28").GetComponent<AudioSource>();
        MenuButton = Resources.Load<AudioClip>("Audio/Sound/MenuButton");

        BigCircle = GameObject.Find("BigCircle");
        SmallCircle = GameObject.Find("SmallCircle");

        Small = GameObject.Find("Small");
        Big1 = GameObject.Find("Big1");
        Big2 = GameObject.Find("Big2");
        Big3 = GameObject.Find("Big3");
        Big4 = GameObject.Find("Big4");
    }
	
	void Update ()
    {
        Vector2 TouchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool TouchBig1 = Big1.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchBig1 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source28.clip = MenuButton;
            Source28.Play();
            // Rotate uses local space by default. Five degrees per click means 72 clicks bring
            // BigCircle back to its starting angle.
            BigCircle.transform.Rotate(Vector3.forward*5);
        }
        // Big1–Big4 are four separate click targets for the same BigCircle. Each test runs
        // independently, so a point inside several of their bounds turns the ring once for each of
        // them.
        bool TouchBig2 = Big2.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchBig2 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source28.clip = MenuButton;
            Source28.Play();
            BigCircle.transform.Rotate(Vector3.forward * 5);
        }
        bool TouchBig3 = Big3.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchBig3 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source28.clip = MenuButton;
            Source28.Play();
            BigCircle.transform.Rotate(Vector3.forward * 5);
        }
        bool TouchBig4 = Big4.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchBig4 == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source28.clip = MenuButton;
            Source28.Play();
            BigCircle.transform.Rotate(Vector3.forward * 5);
        }
        bool TouchSmall = Small.GetComponent<SpriteRenderer>().bounds.Contains(TouchPos);
        if (TouchSmall == true && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            Source28.clip = MenuButton;
            Source28.Play();
            // Vector3.back is the negative z axis, so SmallCircle turns 5 degrees against
            // BigCircle's direction on each click.
            SmallCircle.transform.Rotate(Vector3.back * 5);
        }

        // All twelve flags must hold in the same frame. Turning a ring so that any B collider
        // leaves its trigger clears that flag and blocks the finish until it returns.
        if (A1==true && A2 == true && A3 == true && A4 == true && A5 == true && A6 == true &&
            A7 == true && A8 == true && A9 == true && A10 == true && A11 == true && A12 == true && GoFinish == false)
        {
            GoFinish = true;
            // FinishLevel starts the fade one second after the puzzle is solved.
            Invoke("FinishLevel", 1f);
        }
    }
    /// <summary>
    /// Switches DarkEffect from In to Out and schedules the scene load two seconds later.
    /// </summary>
    void FinishLevel()
    {
        DarkEffectAnim.SetBool("In", false);
        DarkEffectAnim.SetBool("Out", true);
        Invoke("NextLevelVoid", 2f);
    }
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 31);
        SceneManager.LoadScene("29ColumsScene");
    }
}
/// <summary>
/// Reports to the controller whether the object named B1 is inside this object's 2D trigger.
/// OnTriggerStay2D sets A1 to true on every physics step while they overlap, and OnTriggerExit2D
/// clears it when B1 leaves.
/// </summary>
public class S1 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        // The match is on the exact GameObject name, so any other collider passing through this
        // trigger is ignored.
        if (coll.gameObject.name == "B1")
        {
            // The controller is looked up by name on every call, so an active object named
            // Scene28Controll with that component must exist in the scene.
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A1 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B1")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A1 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B10 in flag A10.
/// </summary>
public class S10 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B10")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A10 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B10")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A10 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B11 in flag A11.
/// </summary>
public class S11 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B11")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A11 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B11")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A11 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B12 in flag A12.
/// </summary>
public class S12 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B12")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A12 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B12")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A12 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B2 in flag A2.
/// </summary>
public class S2 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B2")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A2 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B2")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A2 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B3 in flag A3.
/// </summary>
public class S3 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B3")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A3 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B3")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A3 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B4 in flag A4.
/// </summary>
public class S4 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B4")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A4 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B4")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A4 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B5 in flag A5.
/// </summary>
public class S5 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B5")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A5 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B5")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A5 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B6 in flag A6.
/// </summary>
public class S6 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B6")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A6 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B6")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A6 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B7 in flag A7.
/// </summary>
public class S7 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B7")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A7 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B7")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A7 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B8 in flag A8.
/// </summary>
public class S8 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B8")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A8 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B8")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A8 = false;
        }
    }
}
/// <summary>
/// Same pattern as S1, tracking the object named B9 in flag A9.
/// </summary>
public class S9 : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B9")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A9 = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.name == "B9")
        {
            GameObject.Find("Scene28Controll").GetComponent<Scene28Controll>().A9 = false;
        }
    }
}
