/*
 * Runs the pliers-and-lock puzzle: clicking the pliers plays their animation and, half a second
 * later, swaps them for a draggable inventory copy. The copy follows the cursor while held and
 * snaps back to its start when released. When PliersTrigger reports the copy touching the lock,
 * OffAll hides the lock and gateway and shows NextLevel, which moves to the origin half a second
 * later. Clicking NextLevel fades out and, after two seconds, saves CurrentLevel 5 and loads
 * 5DoorHouse.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene4Controll : MonoBehaviour {

    [SerializeField] private GameObject Lock;
    [SerializeField] private GameObject Pliers;
    [SerializeField] private GameObject PliersInventory;
    [SerializeField] private GameObject Gateway;
    [SerializeField] private GameObject NextLevel;
    [SerializeField] private Animator PlierAnim;

    private bool follow;
    
    private Vector2 PliersInventoryPos;

    [HideInInspector] public bool GoEnd;

	private Animator DarkEffectAnim;

    // Use this for initialization
    void Start ()
    {
		// Анимация затемнения
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);

        // These lookups by name overwrite whatever was assigned to the serialized fields in the
        // Inspector.
        PlierAnim = GameObject.Find("Pliers").GetComponent<Animator>();
        Lock = GameObject.Find("Lock");
        Pliers = GameObject.Find("Pliers");
        PliersInventory = GameObject.Find("PliersInventory");
        Gateway = GameObject.Find("Gateway");
        NextLevel = GameObject.Find("NextLevel");

        PliersInventory.SetActive(false);

        // The start position is read after hiding; the copy returns here on every frame it is not
        // being dragged.
        PliersInventoryPos = PliersInventory.transform.position;
    }
	
	// Update is called once per frame
	void Update ()
    {
        Vector2 MousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        bool getPliers = Pliers.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        // Clicks count only when Time.timeScale is exactly 1.
        if(getPliers && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            PlierAnim.SetBool("play", true);
            Invoke("POff", 0.5f);
        }

        bool PliersScene4Inventory = PliersInventory.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if (PliersScene4Inventory && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                follow = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                follow = false;
            }
        }

        if (follow)
        {
            PliersInventory.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0f);
        }
        if (!follow)
        {
            PliersInventory.transform.position = PliersInventoryPos;
        }

        bool NextLevelActive = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(MousePos);

        if (NextLevelActive && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
			DarkEffectAnim.SetBool ("In", false);
			DarkEffectAnim.SetBool ("Out", true);
			Invoke("NextLevelVoid", 2f);
        }
    }

    void NextLevelVoid()
    {
		PlayerPrefs.SetInt("CurrentLevel", 5);
		SceneManager.LoadScene("5DoorHouse");
    }

    void POff()
    {
        // Moving the pliers to x = -100 takes them out from under the cursor, so later clicks miss
        // them.
        Pliers.transform.position = new Vector2(-100, 0);
        PliersInventory.SetActive(true);
    }

    void GoFinish()
    {
        NextLevel.transform.position = new Vector2(0, 0);
    }

    public void OffAll()
    {
        PliersInventory.SetActive(false);
        Lock.SetActive(false);
        Gateway.SetActive(false);
        NextLevel.SetActive(true);
        Invoke("NextLevelGO", 0.5f);
    }
    void NextLevelGO()
    {
        GoFinish();
    }
}
