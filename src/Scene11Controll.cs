using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Dust-wiping scene: the rag button reveals a draggable rag, wiped dust is removed, and once all
/// four are gone the exit door moves into view.
/// </summary>
public class Scene11Controll : MonoBehaviour {

    // Объекты:
    // Пыль:
    private GameObject Dust1, Dust2, Dust3, Dust4;
    /// <summary>
    /// Public so RagTrigger can set them when the rag touches each dust object.
    /// </summary>
    public bool Dust1Bool, Dust2Bool, Dust3Bool, Dust4Bool;

    // Тряпка:
    private GameObject Rag;
    private bool RagFollow;
    private Vector2 RagPos;

    // Дверь на следующий уровень:
    private GameObject NextLevel;

    /// <summary>
    /// Guards so the door-opening invoke is scheduled only once.
    /// </summary>
    private bool GoFinish; // для проверки уборки пыли

    private GameObject RagUse; // Кнопка-тряпка
    private Animator RagUseAnim;

    // Переходы
    private Animator DarkEffectAnim;

    // Use this for initialization
    void Start () {

        // Переход локации
        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        DarkEffectAnim.SetBool("In", true);

        RagUse = GameObject.Find("RagUse");
        RagUseAnim = GameObject.Find("RagUse").GetComponent<Animator>();
        Rag = GameObject.Find("Rag");
        Dust1 = GameObject.Find("Dust1");
        Dust2 = GameObject.Find("Dust2");
        Dust3 = GameObject.Find("Dust3");
        Dust4 = GameObject.Find("Dust4");

        // Saved before the rag is hidden; the rag snaps back here whenever it is not dragged.
        RagPos = Rag.transform.position; // изначальная позиция тряпки
        Rag.SetActive(false); // выключаем тряпку

        NextLevel = GameObject.Find("NextLevel");
    }
	
	// Update is called once per frame
	void Update () {

        var mouseP = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // Тряпка-кнопка
        if (RagUse.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим
        {
            RagUseAnim.SetBool("play", true);
            // The button is moved away after 0.5 s, letting its animation play first.
            Invoke("OffUse", 0.5f);
        }

        // Тряпка - перемещение
        if (Rag.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1) // если нажадим по Тряпке
        {
            if (Input.GetMouseButtonDown(0))
            {
                RagFollow = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                RagFollow = false;
            }
        }

        if (RagFollow) // если мы водим тряпкой и она следует за указателем
        {
            // z is forced to 0 so the rag stays on the sprite plane instead of taking the camera's
            // z.
            Rag.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                               Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (!RagFollow) // если не водим тряпкой
        {
            Rag.transform.position = RagPos;
        }

        // Если мы стерли пыль то она исчезает
        if(Dust1Bool)
        {
            // Moved off screen as well as deactivated.
            Dust1.transform.position = new Vector2(-100, 0);
            Dust1.SetActive(false);
        }
        if (Dust2Bool)
        {
            Dust2.transform.position = new Vector2(-100, 0);
            Dust2.SetActive(false);
        }
        if (Dust3Bool)
        {
            Dust3.transform.position = new Vector2(-100, 0);
            Dust3.SetActive(false);
        }
        if (Dust4Bool)
        {
            Dust4.transform.position = new Vector2(-100, 0);
            Dust4.SetActive(false);
        }

        // Проверить убрал-ли игрок пыль с картин?
        if (Dust1.activeInHierarchy == false && Dust2.activeInHierarchy == false && Dust3.activeInHierarchy == false && Dust4.activeInHierarchy == false && GoFinish == false)
        {
            GoFinish = true;
            Invoke("GoFinishVoid", 0.5f);
        }

        // следующая локация
        if (NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(mouseP) && Time.timeScale == 1 && Input.GetMouseButtonDown(0)) // если нажадим по двери
        {
            DarkEffectAnim.SetBool("In", false);
            DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid", 2);
        }
    }

    // Переход на следующий уровень
    void NextLevelVoid()
    {
        PlayerPrefs.SetInt("CurrentLevel", 12);
        SceneManager.LoadScene("12Hallway1");
    }

    void OffUse() // убираем кнопку использования и показываем тряпку
    {
        RagUse.transform.position = new Vector2(-100, 0);
        Rag.SetActive(true);
    }

    // Проверить убрал-ли игрок пыль с картин?
    void GoFinishVoid() // открываем дверь на следующий уровень
    {
        // The door is brought into view from its starting position.
        NextLevel.transform.position = new Vector2(4.0f, 0);
    }
}
