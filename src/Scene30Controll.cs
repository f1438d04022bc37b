/*
 * Runs a water-pipe puzzle. Clicking a brick plays its animation, then half a second later moves
 * it away and reveals a draggable brick item; pipes P1 to P4 each turn through three clicks and
 * then lock. With all four locked, OnWater starts the water and fountains and sets b1 and b2,
 * letting BR1Trigger and BR2Trigger report Trigger1 and Trigger2 when the dragged items reach
 * them. Both triggers set lead to a fade and the next scene; the water reaching its Lol state
 * reloads this scene instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene30Controll : MonoBehaviour {
	private GameObject Brick1;
	private GameObject Brick2;
	private Animator Brick1Anim;
	private Animator Brick2Anim;
	private GameObject Brick1Item;
	private GameObject Brick2Item;
	bool drag1;
	bool drag2;
	private Vector2 B1Pos;
	private Vector2 B2Pos;
	private GameObject WaterAnim;
	private Animator WaterAnimator;
	private GameObject WaterFontain1;
	private GameObject WaterFontain2;
	private GameObject P1;
	private GameObject P2;
	private GameObject P3;
	private GameObject P4;
	int P1Int;
	int P2Int;
	int P3Int;
	int P4Int;
	bool P1BoolCheck;
	bool P2BoolCheck;
	bool P3BoolCheck;
	bool P4BoolCheck;
	bool GoWater;
	public bool Trigger2;
	public bool Trigger1;
	public bool b1;
	public bool b2;
	bool checkthis;
	private Animator DarkEffectAnim;

	void Start () {
		DarkEffectAnim = GameObject.Find ("DarkEffect").GetComponent<Animator> ();
		DarkEffectAnim.SetBool ("In", true);	
		
		P1 = GameObject.Find ("P1");
		P2 = GameObject.Find ("P2");
		P3 = GameObject.Find ("P3");
		P4 = GameObject.Find ("P4");
		WaterFontain1 = GameObject.Find ("WaterFontain1");
		WaterFontain2 = GameObject.Find ("WaterFontain2");
		WaterFontain1.SetActive (false);
		WaterFontain2.SetActive (false);
		WaterAnim = GameObject.Find ("WaterAnim");
		WaterAnimator = GameObject.Find ("WaterAnim").GetComponent<Animator> ();
		Brick1 = GameObject.Find ("Brick1");
		Brick2 = GameObject.Find ("Brick2");
		Brick1Anim = GameObject.Find ("Brick1").GetComponent<Animator> ();
		Brick2Anim = GameObject.Find ("Brick2").GetComponent<Animator> ();
		Brick1Item = GameObject.Find ("Brick1Item");
		Brick2Item = GameObject.Find ("Brick2Item");
		B1Pos = Brick1Item.transform.position;
		B2Pos = Brick2Item.transform.position;
		// Items are found and their positions read before they are hidden, since GameObject.Find
		// does not return inactive objects; B1Pos and B2Pos are where the items snap back to.
		Brick1Item.SetActive (false);
		Brick2Item.SetActive (false);		

	}
	
	void Update () {
		// All hit tests below share this world-space pointer position, and clicks count only while
		// Time.timeScale is exactly 1.
		Vector2 sp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		
		#region Brick
		bool brick1 = Brick1.GetComponent<SpriteRenderer> ().bounds.Contains(sp);
		if (brick1 && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) {
			Brick1Anim.SetBool("play1",true);
			// The 0.5 second delay lets the brick animation play before OffBrick1 moves the brick
			// away.
			Invoke("OffBrick1", 0.5f);
		}

		
		bool brick2 = Brick2.GetComponent<SpriteRenderer> ().bounds.Contains(sp);
		if (brick2 && Time.timeScale == 1 && Input.GetMouseButtonDown (0)) {
			Brick2Anim.SetBool("play2",true);
			Invoke("OffBrick2", 0.5f);
		}


		#endregion
		
		#region Drag
		// A drag starts only on a press over the item and ends only on a release over it; because
		// the item follows the pointer, the release normally lands on it.
		bool drag1BR = Brick1Item.GetComponent<SpriteRenderer> ().bounds.Contains (sp);
		if (drag1BR && Time.timeScale == 1) {
			if (Input.GetMouseButtonDown (0)) {
				drag1 = true;
			}
			
			if (Input.GetMouseButtonUp (0)) {
				drag1 = false;
			}
		}
		
		if (drag1) {
			Brick1Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, (Camera.main.ScreenToWorldPoint (Input.mousePosition).y), 0);
		}
		// Whenever it is not being dragged, the item is put back at home each frame, so a released
		// brick always returns and only its time over a BR trigger while dragged counts.
		if (!drag1) {
			Brick1Item.transform.position = B1Pos;
		}
		
		
		
		bool drag2BR = Brick2Item.GetComponent<SpriteRenderer> ().bounds.Contains (sp);
		if (drag2BR && Time.timeScale == 1) {
			if (Input.GetMouseButtonDown (0)) {
				drag2 = true;
			}
			
			if (Input.GetMouseButtonUp (0)) {
				drag2 = false;
			}
		}
		
		if (drag2) {
			Brick2Item.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, (Camera.main.ScreenToWorldPoint (Input.mousePosition).y), 0);
		}
		if (!drag2) {
			Brick2Item.transform.position = B2Pos;
		}
		#endregion
		
		#region Pipe
		// Each press on an unlocked pipe adds one to P1Int: 1 turns it to 180 degrees, 2 to 270
		// and 3 to 0, after which the count resets and P1BoolCheck locks it; with the count back
		// at 0 no branch matches, so it stays at 0 degrees.
		bool P1Turn = P1.GetComponent<SpriteRenderer> ().bounds.Contains (sp);		
		if (P1Turn && Time.timeScale == 1 && Input.GetMouseButtonDown (0)&&!P1BoolCheck) {		
			P1Int++;
		}
		if (P1Int == 1) {
			P1.transform.rotation = Quaternion.Euler (0, 0, 180);
		}
		if (P1Int == 2) {
			P1.transform.rotation = Quaternion.Euler (0, 0, 270);
		}		
		if (P1Int == 3) {
			P1.transform.rotation = Quaternion.Euler (0, 0, 0);
			P1Int = 0;
			P1BoolCheck = true;
		}
		
		bool P2Turn = P2.GetComponent<SpriteRenderer> ().bounds.Contains (sp);		
		if (P2Turn && Time.timeScale == 1 && Input.GetMouseButtonDown (0)&&!P2BoolCheck) {		
			P2Int++;
		}
		if (P2Int == 1) {
			P2.transform.rotation = Quaternion.Euler (0, 0, 180);
		}
		if (P2Int == 2) {
			P2.transform.rotation = Quaternion.Euler (0, 0, 270);
		}		
		if (P2Int == 3) {
			P2.transform.rotation = Quaternion.Euler (0, 0, 0);
			P2Int = 0;
			P2BoolCheck = true;
		}
		
		bool P3Turn = P3.GetComponent<SpriteRenderer> ().bounds.Contains (sp);		
		if (P3Turn && Time.timeScale == 1 && Input.GetMouseButtonDown (0)&&!P3BoolCheck) {		
			P3Int++;
		}
		if (P3Int == 1) {
			P3.transform.rotation = Quaternion.Euler (0, 0, 180);
		}
		if (P3Int == 2) {
			P3.transform.rotation = Quaternion.Euler (0, 0, 270);
		}		
		if (P3Int == 3) {
			P3.transform.rotation = Quaternion.Euler (0, 0, 0);
			P3Int = 0;
			P3BoolCheck = true;
		}
		
		bool P4Turn = P4.GetComponent<SpriteRenderer> ().bounds.Contains (sp);		
		if (P4Turn && Time.timeScale == 1 && Input.GetMouseButtonDown (0)&&!P4BoolCheck) {		
			P4Int++;
		}
		if (P4Int == 1) {
			P4.transform.rotation = Quaternion.Euler (0, 0, 180);
		}
		if (P4Int == 2) {
			P4.transform.rotation = Quaternion.Euler (0, 0, 270);
		}		
		if (P4Int == 3) {
			P4.transform.rotation = Quaternion.Euler (0, 0, 0);
			P4Int = 0;
			P4BoolCheck = true;
		}

		// GoWater makes this schedule OnWater only once, although the four flags stay true on
		// every later frame.
		if (P1BoolCheck && P2BoolCheck && P3BoolCheck && P4BoolCheck && !GoWater) {			
			Invoke("OnWater",0.5f);
			GoWater = true;
		}
		
		if (Trigger1) {
			WaterFontain1.SetActive(false);
		}
		if (Trigger2) {
			WaterFontain2.SetActive(false);
		}
		
		// Disabling the animator halts the water animation before NextLevelLoading runs a second
		// later.
		if (Trigger1 && Trigger2) {
			WaterAnimator.enabled = false;			
			Invoke("NextLevelLoading",1f);
		}
		
		
		// checkthis is set by OnWater; if the water animation reaches its Lol state, the current
		// scene is reloaded by its build index.
		if (checkthis) {			
			if (WaterAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Lol")) {				
				SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			}
		}
	}
		#endregion
	
	void NextLevelLoading(){
		DarkEffectAnim.SetBool ("In", false);
		DarkEffectAnim.SetBool ("Out", true);
		Invoke ("NextLevelVoid",2);
	}
	
	void NextLevelVoid(){
		SceneManager.LoadScene("31StairHallway");
		PlayerPrefs.SetInt ("CurrentLevel", 33);
	}
	
	void OnWater(){
		checkthis = true;
		// Setting b1 and b2 here is what allows BR1Trigger and BR2Trigger to register, so the
		// bricks count only after the water has started.
		b1 = true;
		b2 = true;
		WaterAnimator.SetBool("gowater",true);
		WaterFontain1.SetActive (true);
		WaterFontain2.SetActive (true);		
	}
	
	void OffBrick1(){
		// Moving the brick to x = -100 takes it away from the pointer's hit test while its item
		// appears.
		Brick1.transform.position = new Vector2 (-100, 0);
		Brick1Item.SetActive (true);
	}
	
	void OffBrick2(){
		Brick2.transform.position = new Vector2 (-100, 0);
		Brick2Item.SetActive (true);
	}
}
