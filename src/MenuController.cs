/*
 * Runs the main menu. Awake starts loading an AdMob interstitial, and Start resets the time scale,
 * loads both sprite sets, finds the NewGame, Continued and Exit sprites and initializes Appodeal.
 * Each frame, Update re-localizes those sprites from the saved Language and then tests the mouse
 * against each sprite's bounds. New Game clears progress and opens the intro comic, Continue may
 * show the interstitial and loads the scene for the saved CurrentLevel, and Exit quits. English
 * and Russian only change the saved Language.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using AppodealAds.Unity.Common;
using AppodealAds.Unity.Api;

public class MenuController : MonoBehaviour
{

    GameObject Continued;
    GameObject NewGame;
    GameObject Exit;
    Sprite[] ENG;
    Sprite[] RU;
    InterstitialAd interstitial;



    void Awake()
    {
        // Loading starts in Awake, so the ad has the whole menu visit to arrive before Continue
        // checks IsLoaded.
        interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

    }

    void Start()
    {
        // Time.timeScale is global and survives scene loads, and every click test below requires
        // it to be exactly 1, so it is reset on entering the menu.
        Time.timeScale = 1;
        // The two arrays come from different resource folders, so the English and Russian indices
        // below refer to different atlases.
        ENG = Resources.LoadAll<Sprite>("Atlases/Menu");
        RU = Resources.LoadAll<Sprite>("MENU");
        NewGame = GameObject.Find("NewGame");
        Exit = GameObject.Find("Exit");
        Continued = GameObject.Find("Continued");

        string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, 129);
        // Caches an ad with the same type argument that LShowMenu.ExitVoid later passes to
        // Appodeal.show.
        Appodeal.cache(1);

    }


    void Update()
    {
        // Sprites are reassigned every frame from PlayerPrefs, so a language change shows on the
        // next frame; any other Language value leaves the sprites as they are.
        if (PlayerPrefs.GetInt("Language") == 2)
        {

            Continued.GetComponent<SpriteRenderer>().sprite = RU[1];
            NewGame.GetComponent<SpriteRenderer>().sprite = RU[0];
            Exit.GetComponent<SpriteRenderer>().sprite = RU[2];
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {

            Continued.GetComponent<SpriteRenderer>().sprite = ENG[2];
            NewGame.GetComponent<SpriteRenderer>().sprite = ENG[5];
            Exit.GetComponent<SpriteRenderer>().sprite = ENG[3];
        }
        // DeleteAll also removes Language and AlreadyUsed, so on the next launch PreloadControll
        // reads AlreadyUsed as 0 and sends the player to LanguageScene again.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            PlayerPrefs.DeleteAll();
        }

        // One world point serves all three hit tests; converting it to Vector2 drops the depth, so
        // Bounds.Contains tests the point at z = 0.
        Vector2 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        bool NewGameBool = NewGame.GetComponent<SpriteRenderer>().bounds.Contains(v);
        if (NewGameBool && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {

            // Only CurrentLevel is removed, so GetInt then returns 0 and Continue also opens
            // ComicsScene until Scene1Controll saves 1.
            PlayerPrefs.DeleteKey("CurrentLevel");
            SceneManager.LoadScene("ComicsScene");
        }
        bool ContinuedBool = Continued.GetComponent<SpriteRenderer>().bounds.Contains(v);
        if (ContinuedBool && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            // The interstitial is optional; the scene load below happens in the same frame whether
            // or not the ad was shown.
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            // Maps the saved level index to a scene and reads PlayerPrefs again for each check. A
            // missing key reads as 0 and gives ComicsScene. Scene1Controll saves 1 on start, so
            // Continue returns to 1CarScene, and it saves 2 just before loading 2RoadScene.
            if (PlayerPrefs.GetInt("CurrentLevel") == 0)
            {
                SceneManager.LoadScene("ComicsScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 1)
            {
                SceneManager.LoadScene("1CarScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 2)
            {
                SceneManager.LoadScene("2RoadScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 3)
            {
                SceneManager.LoadScene("3RoadScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 4)
            {
                SceneManager.LoadScene("4HouseOutSideScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 5)
            {
                SceneManager.LoadScene("5DoorHouse");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 6)
            {
                SceneManager.LoadScene("6BasementOutside");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 7)
            {
                SceneManager.LoadScene("7BasementEnter");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 8)
            {
                SceneManager.LoadScene("8BasementScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 9)
            {
                SceneManager.LoadScene("9BasementStair");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 10)
            {
                SceneManager.LoadScene("10BasementLock");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 11)
            {
                SceneManager.LoadScene("11HallwayPictures");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 12)
            {
                SceneManager.LoadScene("12Hallway1");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 13)
            {
                SceneManager.LoadScene("13Room1");
            }
            // From here on, the index and the number in the scene name differ: 14 loads Scene13.5
            // and 15 loads 14HallNight.
            if (PlayerPrefs.GetInt("CurrentLevel") == 14)
            {
                SceneManager.LoadScene("Scene13.5");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 15)
            {
                SceneManager.LoadScene("14HallNight");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 16)
            {
                SceneManager.LoadScene("15Hall");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 17)
            {
                SceneManager.LoadScene("16Hallway2");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 18)
            {
                SceneManager.LoadScene("17GirlsRoom");
            }
            // Half-numbered scenes take their own index, so 19 is Scene17.5 and 21 is Scene18.5,
            // and later names shift further from their indices.
            if (PlayerPrefs.GetInt("CurrentLevel") == 19)
            {
                SceneManager.LoadScene("Scene17.5");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 20)
            {
                SceneManager.LoadScene("18TVRoom");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 21)
            {
                SceneManager.LoadScene("Scene18.5");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 22)
            {
                SceneManager.LoadScene("19Library");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 23)
            {
                SceneManager.LoadScene("20Library2");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 24)
            {
                SceneManager.LoadScene("21Stair1");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 25)
            {
                SceneManager.LoadScene("22Stair2");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 26)
            {
                SceneManager.LoadScene("23Stair3");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 27)
            {
                SceneManager.LoadScene("24DoorRock");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 28)
            {
                SceneManager.LoadScene("25GurgulieScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 29)
            {
                SceneManager.LoadScene("26SpearsScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 311)
            {
                SceneManager.LoadScene("27HallwayNight");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 30)
            {
                SceneManager.LoadScene("28RockClock");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 31)
            {
                SceneManager.LoadScene("29ColumsScene");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 32)
            {
                SceneManager.LoadScene("Scene30Water");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 33)
            {
                SceneManager.LoadScene("31StairHallway");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 34)
            {
                SceneManager.LoadScene("32ScreamerRoom");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 35)
            {
                SceneManager.LoadScene("33ScreamerRoom2");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 36)
            {
                SceneManager.LoadScene("34MoveStairs");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 37)
            {
                SceneManager.LoadScene("35Doors3");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 38)
            {
                SceneManager.LoadScene("36MirrorsRoom");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 39)
            {
                SceneManager.LoadScene("37ClockRoom");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 40)
            {
                SceneManager.LoadScene("38AtticStair");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 41)
            {
                SceneManager.LoadScene("39Attic");
            }
            if (PlayerPrefs.GetInt("CurrentLevel") == 42)
            {
                SceneManager.LoadScene("40LastSceneDie");
            }
            // 43 is the highest index; a value that matches no check loads nothing and the menu
            // stays open.
            if (PlayerPrefs.GetInt("CurrentLevel") == 43)
            {
                SceneManager.LoadScene("ComicsEnd");
            }
        }
        bool ExitBool = Exit.GetComponent<SpriteRenderer>().bounds.Contains(v);
        if (ExitBool && Time.timeScale == 1 && Input.GetMouseButtonDown(0))
        {
            // Application.Quit is ignored when running in the Unity editor.
            Application.Quit();
        }
    }
    /// <summary>
    /// Unlike LaungeControll, neither setter marks AlreadyUsed or changes scene; Update picks up
    /// the new value on the next frame.
    /// </summary>
    public void English()
    {
        PlayerPrefs.SetInt("Language", 1);
    }

    public void Russian()
    {

        PlayerPrefs.SetInt("Language", 2);
    }
}
