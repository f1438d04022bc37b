using UnityEngine;

/// <summary>
/// Shows this scene's phrase in the saved language and hides it after Timer seconds.
/// </summary>
public class LScene13 : MonoBehaviour {

    // 0 - Похоже, здесь не так уж и давно работал сторож.
    // 2 - Карта всего здания


    // Фразы
    private GameObject F14;
    private Sprite[] RU;
    private Sprite[] ENG;
    private int language;
    private float Timer = 3;

    // Use this for initialization
    void Start () {

        // Зыгружаем спрайты фраз
        F14 = GameObject.Find("F14");
        RU = Resources.LoadAll<Sprite>("Atlases/RU");
        ENG = Resources.LoadAll<Sprite>("Atlases/ENG");
        language = PlayerPrefs.GetInt("Language");
        if (language == 1)
        {
            // Index into the English atlas; depends on sprite order in the folder.
            F14.GetComponent<SpriteRenderer>().sprite = ENG[31];
        }
        if (language == 2)
        {
            // Index into the Russian atlas; kept separately from the English index.
            F14.GetComponent<SpriteRenderer>().sprite = RU[28];
        }
    }
	
	// Update is called once per frame
	void Update () {

        // Фраза
        Timer -= Time.deltaTime;
        if(Timer <= 0)
        {
            F14.SetActive(false);
        }
    }
}
