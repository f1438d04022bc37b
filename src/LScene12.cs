using UnityEngine;

/// <summary>
/// Shows this scene's phrase in the saved language and hides it after Timer seconds.
/// </summary>
public class LScene12 : MonoBehaviour {

    // 0 - Из-за бревен на дороге движение остановлено
    // 2 - Место подозрительно выглядит


    // Фразы
    private GameObject F13;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    private float Timer = 3;

    // Use this for initialization
    void Start () {

        // Зыгружаем спрайты фраз
        F13 = GameObject.Find("F13");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");
        if (language == 1)
        {
            // Index into the English atlas; depends on sprite order in the folder.
            F13.GetComponent<SpriteRenderer>().sprite = ENG[29];
        }
        if (language == 2)
        {
            // Index into the Russian atlas; it differs from the English one, so the atlases are
            // not aligned.
            F13.GetComponent<SpriteRenderer>().sprite = RU[26];
        }
    }
	
	// Update is called once per frame
	void Update () {

        // Фраза
        Timer -= Time.deltaTime;
        if(Timer <= 0)
        {
            F13.SetActive(false);
        }
    }
}
