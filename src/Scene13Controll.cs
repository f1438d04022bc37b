/*
 * Runs a room where five paper pieces are dragged with the mouse. The trigger scripts count placed
 * pieces into CheckSlices. At exactly 5 the map and its button are cleared and a key appears.
 * Clicking the key reveals the exit, and clicking the exit fades out and loads Scene13.5. The
 * steps are chained with Invoke delays, so each one starts only after the one before it has fired.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene13Controll : MonoBehaviour {

    // Объекты:
    // Листочки
    private GameObject Slice1Item, Slice2Item, Slice3Item, Slice4Item, Slice5Item;
    private GameObject Slice1Clone, Slice2Clone, Slice3Clone, Slice4Clone, Slice5Clone;
    private GameObject SliceClone;
    /// <summary>
    /// Incremented by the slice trigger scripts, which look up this component on the object named
    /// Scene13Controll.
    /// </summary>
    public int CheckSlices; // сколько листочков взято

    private bool follow1, follow2, follow3, follow4, follow5; // перетаскивание
    private GameObject Map; // карта всего здания
    /// <summary>
    /// Press count of the map button; it is 1 while the panel is shown and is reset to 0 on the
    /// second press.
    /// </summary>
    private int use; // включаем карту?
    private GameObject SliceUse; // кнопка вызова
    private GameObject SliceItemGO;
    /// <summary>
    /// Makes sure the ending chain is scheduled only once, not on every frame while CheckSlices
    /// equals 5.
    /// </summary>
    private bool goFinish;

    // Дверь на следующий уровень:
    private GameObject NextLevel;
    private GameObject Key;
    private Animator KeyAnim;

    // Переходы
    private Animator DarkEffectAnim;


    // Use this for initialization
    void Start () {

        // Переход локации
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        NextLevel = GameObject.Find("NextLevel");
        Key = GameObject.Find("Key");
        KeyAnim = GameObject.Find("Key").GetComponent<Animator>();
        Map = GameObject.Find("Map");

        // Листочки
        Slice1Item = GameObject.Find("Slice1Item");
        Slice2Item = GameObject.Find("Slice2Item");
        Slice3Item = GameObject.Find("Slice3Item");
        Slice4Item = GameObject.Find("Slice4Item");
        Slice5Item = GameObject.Find("Slice5Item");
        SliceUse = GameObject.Find("SliceUse");
        SliceItemGO = GameObject.Find("SliceItemGO");
        // The panel is looked up before it is hidden, because GameObject.Find does not return
        // inactive objects; the map button shows it again.
        SliceItemGO.SetActive(false);
        SliceClone = GameObject.Find("SliceClone");
    }

    // Update is called once per frame
    void Update() {

        var mouseP = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Листочки - перемещение
        if (Slice1Item.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1) // если нажадим по листочку
        {
            // A press over the piece starts the drag. The release is seen because the piece sits
            // under the cursor while it is dragged, so its bounds still contain the pointer.
            if (Input.GetMouseButtonDown(0))
            {
                follow1 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                follow1 = false;
            }
        }

        if (follow1)
        {
            // The piece follows the cursor in world space, with z pinned to 0 so it stays on the
            // sprite plane.
            Slice1Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!follow1)
        {
            // When the piece is not being dragged, it keeps its x and y and stays where it was
            // dropped; only z is reset to 0.
            Slice1Item.transform.position = new Vector3(Slice1Item.transform.position.x,
                                               Slice1Item.transform.position.y, 0);
        }

        // Листочки - перемещение 2
        if (Slice2Item.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1) // если нажадим по листочку
        {
            if (Input.GetMouseButtonDown(0))
            {
                follow2 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                follow2 = false;
            }
        }

        if (follow2)
        {
            Slice2Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!follow2)
        {
            Slice2Item.transform.position = new Vector3(Slice2Item.transform.position.x,
                                               Slice2Item.transform.position.y, 0);
        }

        // Листочки - перемещение 3
        if (Slice3Item.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1) // если нажадим по листочку
        {
            if (Input.GetMouseButtonDown(0))
            {
                follow3 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                follow3 = false;
            }
        }

        if (follow3)
        {
            Slice3Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!follow3)
        {
            Slice3Item.transform.position = new Vector3(Slice3Item.transform.position.x,
                                               Slice3Item.transform.position.y, 0);
        }

        // Листочки - перемещение 4
        if (Slice4Item.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1) // если нажадим по листочку
        {
            if (Input.GetMouseButtonDown(0))
            {
                follow4 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                follow4 = false;
            }
        }

        if (follow4)
        {
            Slice4Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!follow4)
        {
            Slice4Item.transform.position = new Vector3(Slice4Item.transform.position.x,
                                               Slice4Item.transform.position.y, 0);
        }

        // Листочки - перемещение 5
        if (Slice5Item.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1) // если нажадим по листочку
        {
            if (Input.GetMouseButtonDown(0))
            {
                follow5 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                follow5 = false;
            }
        }

        if (follow5)
        {
            Slice5Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!follow5)
        {
            Slice5Item.transform.position = new Vector3(Slice5Item.transform.position.x,
                                               Slice5Item.transform.position.y, 0);
        }

        // Кнопка карты
        if (SliceUse.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим по кнопке
        {
            // First press: use becomes 1 and the panel shows. Second press: use becomes 2, and the
            // check below hides the panel in the same frame and sets use back to 0, so the button
            // works as a toggle.
            use++;
            SliceItemGO.SetActive(true);
        }
        if(use > 1)
        {
            SliceItemGO.SetActive(false);
            use = 0;
        }

        // следующая локация
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим по выходу
        {
            // Switches the fade animator from In to Out, and loads the next scene 2 s later so the
            // fade has time to play.
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2);
        }

        // Проверяем взяты-ли уже все листочки
        if (CheckSlices == 5 && goFinish == false)
        {
            goFinish = true;
            Invoke("MapOff", 1);
        }

        // Если нажать по ключу
        if (Key.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            // The key plays its animation, and 0.5 s later ShowExit swaps it for the exit.
            KeyAnim.SetBool("play", true);
            Invoke("ShowExit", 0.5f);
        }
    }

    // Переход на следующий уровень
    void NextLevelVoid()
    {
        // The saved level is set to 14 before the load, so stored progress points at the scene
        // being opened.
        PlayerPrefs.SetInt("CurrentLevel", 14);
        SceneManager.LoadScene("Scene13.5");
    }

    // Убираем карту
    void MapOff()
    {
        // Moving the button to x -100 keeps it active but out of reach, so clicks can no longer
        // fall inside its bounds.
        SliceUse.transform.position = new Vector2(-100, 0);
        SliceClone.SetActive(false);
        Map.SetActive(false);
        Invoke("KeyVoid", 0.5f);
    }
    // Показываем ключ для выхода
    void KeyVoid()
    {
        Key.transform.position = new Vector2(0, -1.3f);
    }

    // Показываем проход из комнаты
    void ShowExit()
    {
        // The key is moved away to x -100 and the exit is placed at the origin, where a click on
        // it starts the fade.
        Key.transform.position = new Vector2(-100, 0);
        NextLevel.transform.position = new Vector2(0, 0);
    }
}
