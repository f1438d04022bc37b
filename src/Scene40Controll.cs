using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Waits for the Shadow animation to end, then vibrates, swaps in the face and heads to the end
/// comic.
/// </summary>
public class Scene40Controll : MonoBehaviour {

    private GameObject Shadow;
    private Animator ShadowAnim;
    private GameObject ShadowFace;

	private Animator DarkEffectAnim;

    // Use this for initialization
    void Start ()
    {
		// Анимация затемнения
		DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
		DarkEffectAnim.SetBool ("In", true);


        Shadow = GameObject.Find("Shadow");
        ShadowAnim = GameObject.Find("Shadow").GetComponent<Animator>();
        ShadowFace = GameObject.Find("ShadowFace");

        ShadowFace.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
		// This fires once, as soon as layer 0 is in any state other than "Shadow", including the
		// very first frame if the animator does not start there; it hides Shadow.
		if(Shadow.activeInHierarchy && ShadowAnim.GetCurrentAnimatorStateInfo(0).IsName("Shadow") == false)
        {
            Handheld.Vibrate();

            Shadow.SetActive(false);
            ShadowFace.SetActive(true);

            Invoke("GoComics", 0.5f);
        }
	}

    void GoComics()
    {
        DarkEffectAnim.SetBool("In", false);
        DarkEffectAnim.SetBool("Out", true);
        Invoke("NextLevelVoid", 2f);
    }

    void NextLevelVoid()
    {
        // Saves 43 as the reached level before the end comic loads.
        PlayerPrefs.SetInt("CurrentLevel", 43);
        SceneManager.LoadScene("ComicsEnd");
    }
}
