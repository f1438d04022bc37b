using UnityEngine;
using UnityEngine.SceneManagement;

public class TheEndControll : MonoBehaviour {

    /// <summary>
    /// Quits the application five seconds after the scene loads. Application.Quit has no effect in
    /// the editor.
    /// </summary>
    float Timer = 5f;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        Timer = Timer - Time.deltaTime;

        if(Timer <= 0)
        {
            Application.Quit();
        }
	}
}
