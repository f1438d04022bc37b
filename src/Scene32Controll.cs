/*
 * Runs the boxes-and-scale puzzle scene. Three boxes can be dragged and snap back when released,
 * while the public CountPos value, only read here, sets the heights of Weight and Pris. At
 * CountPos 3 the key becomes clickable; clicking it plays its animation, and OffKey swaps it half
 * a second later for the draggable KeyItem. When the public Key1Ok and Key2Ok are both true, the
 * grave opens with a sound and DoorsVoid moves the doors a second later. Clicking the doors fades
 * out and loads the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene32Controll : MonoBehaviour {
    private GameObject Box1, Box2, Box3;
    private Vector2 Box1Pos, Box2Pos, Box3Pos;
    private bool drag1, drag2, drag3;

    public int CountPos;

    private GameObject Weight;
    private GameObject Pris;

    private GameObject Key;
    private Animator KeyAnim;
    private bool canpickkey;

    private GameObject KeyItem;
    private bool dragKey;

    private Vector2 KeyPos;

    public bool Key1Ok, Key2Ok;


    private GameObject GrobOpen;
    private GameObject Doors;

    private AudioSource Source32I;
    private AudioClip Truna;
    private Animator DarkEffectAnim;


    void Start() {
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        Source32I = GameObject.Find("Source32I").GetComponent<AudioSource>();
        Truna = Resources.Load<AudioClip>("Audio/Sound/Truna");

        Doors = GameObject.Find("Doors");
        GrobOpen = GameObject.Find("GrobOpen");
        GrobOpen.SetActive(false);

        KeyItem = GameObject.Find("KeyItem");
        // KeyItem's position is stored before the item is hidden, because every frame without a
        // drag snaps it back here.
        KeyPos = KeyItem.transform.position;
        KeyItem.SetActive(false);

        Key = GameObject.Find("Key");
        KeyAnim = GameObject.Find("Key").GetComponent<Animator>();

        Weight = GameObject.Find("Weight");
        Pris = GameObject.Find("Pris");

        Box1 = GameObject.Find("Box1");
        Box2 = GameObject.Find("Box2");
        Box3 = GameObject.Find("Box3");

        // These start positions are the anchors each box returns to whenever it is not being
        // dragged.
        Box1Pos = Box1.transform.position;
        Box2Pos = Box2.transform.position;
        Box3Pos = Box3.transform.position;
    }

    void Update() {

        // The cursor in world space is used for every hit test below; the Vector2 drops the z that
        // ScreenToWorldPoint keeps from the camera.
        Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);


        // A press over the box starts a drag, but the release is only seen while the cursor is
        // over the box, which holds as long as the box follows the cursor. Input is ignored
        // whenever the time scale is anything other than 1.
        if (Box1.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0))
            {
                drag1 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                drag1 = false;
            }
        }

        if (drag1)
        {
            Box1.transform.position = new Vector3((Camera.main.ScreenToWorldPoint(Input.mousePosition).x), (Camera.main.ScreenToWorldPoint(Input.mousePosition).y), 0);
        }
        // Without a drag the box is put back on its start position every frame, so it can never
        // rest anywhere else.
        if (!drag1)
        {
            Box1.transform.position = Box1Pos;
        }

        if (Box2.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0))
            {
                drag2 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                drag2 = false;
            }
        }

        if (drag2)
        {
            Box2.transform.position = new Vector3((Camera.main.ScreenToWorldPoint(Input.mousePosition).x), (Camera.main.ScreenToWorldPoint(Input.mousePosition).y), 0);
        }
        if (!drag2)
        {
            Box2.transform.position = Box2Pos;
        }

        if (Box3.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown(0))
            {
                drag3 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                drag3 = false;
            }
        }

        if (drag3)
        {
            Box3.transform.position = new Vector3((Camera.main.ScreenToWorldPoint(Input.mousePosition).x), (Camera.main.ScreenToWorldPoint(Input.mousePosition).y), 0);
        }
        if (!drag3)
        {
            Box3.transform.position = Box3Pos;
        }


        // CountPos 1, 2 and 3 move Weight down and Pris up step by step. For example, 3 puts
        // Weight at y 1.07 and Pris at 2.92. Other values leave both where they are.
        if (CountPos == 1)
        {
            Weight.transform.position = new Vector2(Weight.transform.position.x, 3.7f);
            Pris.transform.position = new Vector2(Pris.transform.position.x, 1f);
        }
        if (CountPos == 2)
        {
            Weight.transform.position = new Vector2(Weight.transform.position.x, 2.5f);
            Pris.transform.position = new Vector2(Pris.transform.position.x, 1.62f);
        }
        if (CountPos == 3)
        {
           
            Weight.transform.position = new Vector2(Weight.transform.position.x, 1.07f);
            Pris.transform.position = new Vector2(Pris.transform.position.x, 2.92f);
            // canpickkey is never reset here, so it stays true even if CountPos later changes.
            canpickkey = true;
        }
        // OffKey runs 0.5 seconds after the click, giving the key animation time to play before
        // the key is moved away.
        if (Key.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && canpickkey)
        {
            KeyAnim.SetBool("play", true);
            Invoke("OffKey", 0.5f);
        }

        if (KeyItem.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1) {
            // A drag on the item can only start once the key is pickable, while the release needs
            // no such check.
            if (Input.GetMouseButtonDown(0) && canpickkey)
            {
                dragKey = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                dragKey = false;
            }
        }

        if (dragKey)
        {
            KeyItem.transform.position = new Vector3((Camera.main.ScreenToWorldPoint(Input.mousePosition).x), (Camera.main.ScreenToWorldPoint(Input.mousePosition).y), 0);
        }
        if (!dragKey)
        {
            KeyItem.transform.position = KeyPos;
        }

        // Clearing Key1Ok lets this branch run once for a given pair of true flags, so the sound
        // and Invoke are not repeated every frame.
        if (Key1Ok && Key2Ok)
        {
            Key1Ok = false;
            Source32I.clip = Truna;
            Source32I.Play();
            GrobOpen.SetActive(true);
            Invoke("DoorsVoid", 1f);
        }


        // The fade clears In and sets Out, and the scene change waits 2 seconds for it.
        if (Doors.GetComponent<SpriteRenderer>().bounds.Contains(mp) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);

            Invoke("NextLevelVoid", 2f);
        }



    }

    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 35);
        SceneManager.LoadScene("33ScreamerRoom2");
    }

    void DoorsVoid()
    {
        Doors.transform.position = new Vector2(0, -1f);
    }

    void OffKey()
    {
        // The key is moved to x -100 instead of being deactivated, and KeyItem, hidden since
        // Start, appears in its place.
        Key.transform.position = new Vector2(-100, 0f);
        KeyItem.SetActive(true);

    }

}
