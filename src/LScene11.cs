using UnityEngine;

/// <summary>
/// Shows this scene's phrase in the saved language and hides it after Timer seconds.
/// </summary>
public class LScene11 : MonoBehaviour {

    // 0 - Фраза: На фотографиях хорошо изображена знаменитая личность.
    // 2 - Относительно отдельных фотографий


    // Фразы
    private GameObject F12;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    private float Timer = 3;

    // Use this for initialization
    void Start () {

        // Зыгружаем спрайты фраз
        F12 = GameObject.Find("F12");
        // Sprites are picked by index within these folders, so adding or reordering atlas sprites
        // changes which phrase appears.
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        // 1 selects English, 2 Russian; any other value, including the default 0, leaves the
        // sprite set in the scene.
        language = PlayerPrefs.GetInt("Language");
        if (language == 1)
        {
            F12.GetComponent<SpriteRenderer>().sprite = ENG[27];
        }
        if (language == 2)
        {
            F12.GetComponent<SpriteRenderer>().sprite = RU[24];
        }
    }
	
	// Update is called once per frame
	void Update () {

        // Фраза
        Timer -= Time.deltaTime;
        // Keeps deactivating every frame after the timer runs out; the object stays hidden.
        if(Timer <= 0)
        {
            F12.SetActive(false);
        }
    }
}
