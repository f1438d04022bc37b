/*
 * Runs a room with a keypad safe, a chain of hidden objects and an exit. Update drives all of it
 * by testing the pointer against sprite bounds on a mouse press while time runs at normal speed.
 * Key presses build the password string, which CheckInputes compares to a fixed code; a match
 * unlocks the safe, and repeated misses may offer an Appodeal rewarded video. The video callbacks
 * set a static flag that makes OnGUI draw a hint window. Opening the safe leads to the small hide,
 * its item, the blue book, the library doors, and then the exit, which fades out and loads the
 * next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Api;
using  AppodealAds.Unity.Common;

public class Scene19Controll : MonoBehaviour,IRewardedVideoAdListener
{
	private GameObject Accept;
	private GameObject Clear;
	private GameObject Bsharp;
	private GameObject Bymn;
	private GameObject B9;
	private GameObject B8;
	private GameObject B7;
	private GameObject B6;
	private GameObject B5;
	private GameObject B4;
	private GameObject B3;
	private GameObject B2;
	private GameObject B1;
	private GameObject B0;
	/// <summary>
	/// Starts as null; string concatenation treats null as empty, so the first key press gives a
	/// one-character string.
	/// </summary>
	private string password;
	private GameObject SafeCode;
	private GameObject Safe;
	/// <summary>
	/// Becomes true once the code is right; after that, clicking the safe no longer toggles the
	/// keypad.
	/// </summary>
	private bool safebool;
	/// <summary>
	/// Counts safe clicks so the keypad works as a toggle: the second click hides it and resets the
	/// count to zero.
	/// </summary>
	private int safecount;
	private GameObject SafeOpen;
	private GameObject HideSmall;
	/// <summary>
	/// Set by a correct code; while true, each click on the safe shows SafeOpen and HideSmall.
	/// </summary>
	private bool safeopen;
	private int safeopencount;
	private GameObject HideSmallItem;
	private GameObject HideBig;
	private int HideSmallItemCount;
	private GameObject BlueBook;
	private GameObject LibraryDoors;
	private GameObject NextLevel;
	private AudioSource Source19;
	private AudioClip CalculationButton;
	private AudioClip CalculationAccept;
	private AudioClip CalculationError;
	private AudioClip OpenDoor1;
	/// <summary>
	/// canusesmall gates clicks on HideSmall, and canusesmallitem gates clicks on HideSmallItem;
	/// neither is ever set back to false.
	/// </summary>
	private bool canusesmall;
	private bool canusesmallitem;
	private int language;
	private Animator DarkEffectAnim;
    //Reward
    private bool show;
    /// <summary>
    /// Static, so a pending hint is shared by every instance and survives reloading this scene; the
    /// video callbacks set it.
    /// </summary>
    private static bool show_hint;
    private string rewardPleaseWatchText;
    private string rewardOkText;
    private string rewardNopeText;
    private string rewardTitle;
    private string hintTitle;
    private string hintText;
    /// <summary>
    /// Example at 1920×1080: x = (1920−1200)/2 = 360 and y = (1080−650)/2 = 215. The height is 500,
    /// so the box sits 75 pixels above the vertical centre.
    /// </summary>
    private Rect windowRect;
    private GUIStyle guiStyle;
    /// <summary>
    /// Besides finding the scene objects, Start registers this object for the rewarded-video
    /// callbacks below. Several objects are found first and only then deactivated, because Find
    /// cannot return inactive objects.
    /// </summary>
    void Start ()
	{
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool("In", true);
		Source19 = GameObject.Find("Source19").GetComponent<AudioSource>();
		CalculationButton = Resources.Load<AudioClip>("Audio/Sound/CalculationButton");
		CalculationAccept = Resources.Load<AudioClip>("Audio/Sound/CalculiteComplite");
		CalculationError = Resources.Load<AudioClip>("Audio/Sound/CalculationError");
		OpenDoor1 = Resources.Load<AudioClip>("Audio/Sound/OpenDoor1");
		Accept = GameObject.Find("Accept");
		Clear = GameObject.Find("Clear");
		Bsharp = GameObject.Find("Bsharp");
		Bymn = GameObject.Find("Bymn");
		B9 = GameObject.Find("B9");
		B8 = GameObject.Find("B8");
		B7 = GameObject.Find("B7");
		B6 = GameObject.Find("B6");
		B5 = GameObject.Find("B5");
		B4 = GameObject.Find("B4");
		B3 = GameObject.Find("B3");
		B2 = GameObject.Find("B2");
		B1 = GameObject.Find("B1");
		B0 = GameObject.Find("B0");
		SafeCode = GameObject.Find("SafeCode");
		SafeCode.SetActive(false);
		Safe = GameObject.Find("Safe");
		SafeOpen = GameObject.Find("SafeOpen");
		SafeOpen.SetActive(false);
		HideSmall = GameObject.Find("HideSmall");
		HideSmall.SetActive(false);
		HideSmallItem = GameObject.Find("HideSmallItem");
		HideSmallItem.SetActive(false);
		HideBig = GameObject.Find("HideBig");
		HideBig.SetActive(false);
		NextLevel = GameObject.Find("NextLevel");
		LibraryDoors = GameObject.Find("LibraryDoors");
		LibraryDoors.SetActive(false);
		BlueBook = GameObject.Find("BlueBook");

        // Reward
        Appodeal.setRewardedVideoCallbacks(this);
        language = PlayerPrefs.GetInt("Language");
        windowRect = new Rect((Screen.width - 1200) / 2, (Screen.height - 650) / 2, 1200, 500);
        //Choose font and colour for the box
        guiStyle = new GUIStyle();
        guiStyle.fontSize = 50;
        guiStyle.normal.textColor = Color.grey;
        guiStyle.richText = true;
        guiStyle.wordWrap = true;
        guiStyle.normal.background = MakeTex(600, 1, new Color(0.0f, 0.0f, 0.0f, 0.7f)); // Почти чёрный
    }
    /// <summary>
    /// Builds a width×height texture filled with one colour, and Apply uploads the pixels. The
    /// 600×1 texture made in Start is stretched as the window background.
    /// </summary>
    private Texture2D MakeTex(int width, int height, Color col)
    {
        Color[] pix = new Color[width * height];
        for (int i = 0; i < pix.Length; ++i)
        {
            pix[i] = col;
        }
        Texture2D result = new Texture2D(width, height);
        result.SetPixels(pix);
        result.Apply();
        return result;
    }
    void Update ()
	{
		// Pointer position in world space, used by every hit test below; converting to Vector2
		// drops z.
		Vector2 touchpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Keys respond only while the keypad is active. The click sound set here is replaced at
		// once when CheckInputes sets its own clip on the same source and plays it.
		if (Accept.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			CheckInputes();
		}
		if(Clear.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			// Clear empties the entered string without checking it or counting a miss.
			password = string.Empty;
		}
		if(Bsharp.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "#";
		}
		if(Bymn.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "*";
		}
		if(B9.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "9";
		}
		if(B8.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "8";
		}
		if(B7.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "7";
		}
		if(B6.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "6";
		}
		if(B5.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "5";
		}
		if(B4.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "4";
		}
		if(B3.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "3";
		}
		if(B2.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "2";
		}
		if(B1.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "1";
		}
		if(B0.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && SafeCode.activeInHierarchy)
		{
			Source19.clip = CalculationButton; Source19.Play();
			password = password + "0";
		}
		// Before the code is solved, each click on the safe toggles the keypad; after that, each
		// click shows the opened safe and the small hide.
		if(Safe.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1)
		{
			if(Input.GetMouseButtonDown(0)&&!safebool)
			{
				safecount++;
				SafeCode.SetActive(true);
			}
			if(Input.GetMouseButtonDown(0)&&safeopen)
			{
				safeopencount++;
				SafeOpen.SetActive(true);
				HideSmall.SetActive(true);
			}
			// Runs in the same frame as the increment. The first click makes safecount 1 and shows
			// the keypad; the second makes it 2, so the keypad is hidden and the count returns to
			// 0.
			if(safecount>1)
			{
				SafeCode.SetActive(false);
				safecount=0;
			}
		}
		if(HideSmall.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1 && Input.GetMouseButtonDown(0) && canusesmall)
		{
			// Moved to x = −100 instead of being deactivated, so the object stays active.
			HideSmall.transform.position = new Vector2(-100f, 0);
			HideSmallItem.SetActive(true);
			canusesmallitem = true;
		}
		if(HideSmallItem.GetComponent<SpriteRenderer>().bounds.Contains(touchpos) && Time.timeScale == 1&&Input.GetMouseButtonDown(0) && canusesmallitem)
		{
			// Same toggle as the safe keypad: the first click shows HideBig, and the second hides
			// it and resets the count.
			HideSmallItemCount++;
			HideBig.SetActive(true);
		}
		if(HideSmallItemCount>1)
		{
			HideBig.SetActive(false);
			HideSmallItemCount=0;
		}
		// While the item is showing, the book is placed at (2.7, 0.7) on every frame.
		if(HideSmallItem.activeInHierarchy)
		{
			BlueBook.transform.position = new Vector2(2.7f,0.7f);
		}
		// The book click has no flag, so each click replays the door sound and schedules another
		// NextLevelVoid.
		if(BlueBook.GetComponent<SpriteRenderer>().bounds.Contains(touchpos)&&Time.timeScale == 1&&Input.GetMouseButtonDown(0))
		{
			Source19.clip = OpenDoor1; Source19.Play();
			LibraryDoors.SetActive(true);
			// After 0.5 s, NextLevelVoid moves the exit sprite to (−1.88, 0).
			Invoke("NextLevelVoid", 0.5f);
		}
		// The exit switches the DarkEffect animator from In to Out, and NextLevelVoid1 loads the
		// next scene 2 s later.
		if(NextLevel.GetComponent<SpriteRenderer>().bounds.Contains(touchpos)&&Time.timeScale == 1&&Input.GetMouseButtonDown(0))
		{
			DarkEffectAnim.SetBool("In", false);
			DarkEffectAnim.SetBool("Out", true);
            Invoke("NextLevelVoid1", 2f);
		}
        
    }
    private void NextLevelVoid1()
    {
		// Saves 23 as the current level before loading the scene named 20Library2.
		PlayerPrefs.SetInt("CurrentLevel", 23);
		SceneManager.LoadScene("20Library2");
    }
    private void NextLevelVoid()
	{
		NextLevel.transform.position = new Vector2(-1.88f,0);
	}
	private void CheckInputes ()
	{
		// Both branches test the same string, so exactly one of them runs on each check.
		if (password == "2735")
		{
			Source19.clip = CalculationAccept; Source19.Play();
			// Success moves the keypad to x = −100 but leaves it active, and sets the three flags
			// that unlock the safe's contents.
			SafeCode.transform.position = new Vector2(-100f,0);
			safeopen = true;
			safebool = true;
			canusesmall = true;
		}
		if (password != "2735")
		{
            // counter is tested before it is incremented. Misses 1, 2, 3 and 4 see 0, 1, 2 and 3,
            // and only odd values pass, so the offer comes on every second miss, and only if a
            // video is loaded. Because counter is static, the count carries over scene reloads.
            if (counter != 0 && (counter % 2) == 1)
            { 
                if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
                {
                    show = true;
                }
            }
            Source19.clip = CalculationError; Source19.Play();
            Debug.Log("Error");
			password = string.Empty;
           counter++;
		}
	}
    /// <summary>
    /// Static miss counter read and advanced only in CheckInputes.
    /// </summary>
    static int counter = 0;
    /// <summary>
    /// The titles are reassigned on every GUI pass from the language setting. The offer takes
    /// priority over the hint, and both use window id 0, so only one is drawn at a time.
    /// </summary>
    private void OnGUI()
    {
        
        if (language == 1)
        {
            rewardTitle = "<b>Need some help with safe lock?</b>";
            hintTitle = "<b>Your hint: </b>";
        }
        if (language == 2)
        {
            rewardTitle = "<b>Нужна помощь с замком от сейфа?</b>";
            hintTitle = "<b>Ваша подсказка: </b>";
        }
        if (show)
        {
            windowRect = GUI.Window(0, windowRect, DialogWindow, rewardTitle, guiStyle);
        }
        else if (show_hint)
        {
            windowRect = GUI.Window(0, windowRect, HintWindow, hintTitle, guiStyle);
        }
    }
    /// <summary>
    /// Draws the offer: a message at y = 70 and two buttons at y = 170 and y = 340, each 100 tall
    /// and 20 narrower than the window. Either button clears show, but only the first starts the
    /// video.
    /// </summary>
    void DialogWindow(int windowID)
    {
        float y = 70f;
        if (language == 1)
        {
            rewardPleaseWatchText = "Please watch video and check out our new game!";
            rewardOkText = "<color=#ffffffff>Okay let's get it!</color>";
            rewardNopeText = "<color=#ffffffff>No, I don't need it</color>";
        }
        if (language == 2)
        {
            rewardPleaseWatchText = "Посмотрите видео и зацените нашу новую игру!";
            rewardOkText = "<color=#ffffffff>Да, давай!</color>";
            rewardNopeText = "<color=#ffffffff>Не, я сам(а) короче...</color>";
        }
        // Write some text in the box
        GUI.Label(new Rect(5, y, windowRect.width, 20), rewardPleaseWatchText, guiStyle);
        // Make a button in the box
        if (GUI.Button(new Rect(5, y + 100, windowRect.width - 20, 100), rewardOkText, guiStyle))
        {
            // The hint is not shown here; it appears later, when the video callbacks set
            // show_hint.
            Appodeal.show(Appodeal.REWARDED_VIDEO);
            show = false;
        }
        // Make a button in the box
        if (GUI.Button(new Rect(5, (y + 270), windowRect.width - 20, 100), rewardNopeText, guiStyle))
        {
            show = false;
        }
    }
    /// <summary>
    /// Draws the localized hint; pressing OK clears the static flag, so the window stops being
    /// drawn.
    /// </summary>
    void HintWindow(int windowID)
    {
        if (language == 1)
        {
            hintText = "<b>2735 and push green button!</b>";
        }
        if (language == 2)
        {
            hintText = "<b>2735 и нажмите на зелёненькую!</b>";
        }
        // Write some text in the box
        GUI.Label(new Rect(5, 100, windowRect.width, 20), hintText, guiStyle);
        // Make a button in the box
        if (GUI.Button(new Rect(5, 250, windowRect.width - 20, 50), "<b>OK</b>", guiStyle))
        {
            show_hint = false;
        }
    }
    /// <summary>
    /// Loaded and failed only log. Whether an offer appears is decided by Appodeal.isLoaded at the
    /// moment of a miss.
    /// </summary>
    public void onRewardedVideoLoaded()
    {
        print("Video loaded");
    }

    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }

    /// <summary>
    /// Shown, closed and finished each set show_hint, so whichever of these fires makes OnGUI draw
    /// the hint.
    /// </summary>
    public void onRewardedVideoShown()
    {
        print("Video shown");
        show_hint = true;
    }

    public void onRewardedVideoClosed()
    {
        print("Video closed");
        show_hint = true;
    }

    public void onRewardedVideoFinished(int amount, string name)
    {
        print("Video finished");
        show_hint = true;
    }
}
