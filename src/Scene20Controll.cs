/*
 * Runs the spirit-board room. Clicking the board once reveals SpiritBoardItem, which RBTrigger
 * later hides. RBTrigger also sets the public Rdy flag, which Update consumes once to show the
 * spirit, remove the door and move the exit into place. The red button follows the pointer while
 * dragged and snaps back when released, and the exit fades out and loads the next scene two
 * seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene20Controll : MonoBehaviour
{
	private GameObject SpiritBoard;
	public GameObject SpiritBoardItem;
	private bool spiritbool;
	public bool Rdy;
	private GameObject RedButton;
	private Vector2 RedButtonPos;
	private bool redbuttonfollow;
	private GameObject Library2Door;
	private GameObject ManSpirit;
	private GameObject NextLevel;
	private Animator DarkEffectAnim;
	/// <summary>
	/// Records the red button's starting position in Awake, before any Update, so it can be
	/// restored whenever the button is not being dragged.
	/// </summary>
	private void Awake()
	{
		RedButton = GameObject.Find("RedButton");
        RedButtonPos = RedButton.transform.position;
	}
	void Start ()
	{
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool("In", true);
		SpiritBoard = GameObject.Find("SpiritBoard");
		// Public and assigned here before it is deactivated; RBTrigger reaches it through this
		// field because Find would not return it once inactive.
		SpiritBoardItem = GameObject.Find("SpiritBoardItem");
		SpiritBoardItem.SetActive(false);
		Library2Door = GameObject.Find("Library2Door");
		ManSpirit = GameObject.Find("ManSpirit");
		ManSpirit.SetActive(false);
		NextLevel = GameObject.Find("NextLevel");
	}
	void Update ()
	{
		Vector2 touchpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool hitSpiritBoard = SpiritBoard.GetComponent<SpriteRenderer>().bounds.Contains(touchpos);
		if (hitSpiritBoard && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && !spiritbool)
		{
			SpiritBoardItem.SetActive(true);
			spiritbool=true;
		}
		bool hitRedButton = RedButton.GetComponent<SpriteRenderer>().bounds.Contains(touchpos);
		if (hitRedButton && Time.timeScale == 1)
		{
			if(Input.GetMouseButtonDown(0)) { redbuttonfollow = true; }
			// A release counts only while the pointer is over the button; during a drag the button
			// is moved to the pointer each frame, so the pointer stays inside its bounds.
			if(Input.GetMouseButtonUp(0)) { redbuttonfollow = false; }
		}
		if(redbuttonfollow)
		{
			RedButton.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
		}
        if(!redbuttonfollow)
		{
			RedButton.transform.position = new Vector3(RedButtonPos.x,RedButtonPos.y, 0);
		}
		bool nl = NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(touchpos);
		if(nl&&Time.timeScale == 1&&Input.GetMouseButtonDown(0))
		{
			DarkEffectAnim.SetBool("In", false);
			DarkEffectAnim.SetBool("Out", true);
			Invoke("NextLevelVoid",2f);
		}
		///////////////////////PathCheck//////////////////
		if(Rdy)
		{
			// Rdy is cleared at once, so the reveal runs only once each time RBTrigger sets it.
			Rdy=false;
			ManSpirit.SetActive(true);
			Library2Door.SetActive(false);
			NextLevel.transform.position = new Vector2(4,0.5f);
		}
	}
	private void NextLevelVoid ()
	{
		// Saves 24 as the current level before loading 21Stair1.
		PlayerPrefs.SetInt("CurrentLevel", 24);
		SceneManager.LoadScene("21Stair1");
	}
}
