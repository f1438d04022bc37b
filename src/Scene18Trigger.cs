/*
 * Five components each hide a named Big object on Awake. On a 2D trigger contact with one specific
 * collider name, each deactivates its own object, shows the Big object and sets the matching
 * public flag on Scene18Controll, which checks these flags in Update. CassetTrigger instead
 * reveals Boy, removes its own object and moves NextLevel to the origin when it touches TVItem.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Black1Trigger : MonoBehaviour
{

  
		
    GameObject BlackWireBig1;
    

    /// <summary>
    /// Awake runs before any Start, so the Big object is hidden before other scripts start; Find
    /// only sees active objects, so it must still be active here.
    /// </summary>
    void Awake()
    {
        BlackWireBig1 = GameObject.Find("BlackWireBig1");
        BlackWireBig1.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "BlackWireBig1Trigger")
        {
            // The method keeps running after its own object is deactivated, so the Big object and
            // flag are still set.
            gameObject.SetActive(false);
            BlackWireBig1.SetActive(true);
				// Looked up by object name at hit time; an object named Scene18Controll must carry
				// that component.
				GameObject.Find ("Scene18Controll").GetComponent<Scene18Controll> ().BlackBig1ON = true;
			
        }

    }
}
public class Black2Trigger : MonoBehaviour
{

  
		
    GameObject BlackWireBig2;
    

    void Awake()
    {
        BlackWireBig2 = GameObject.Find("BlackWireBig2");
        BlackWireBig2.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "BlackWireBig2Trigger")
        {
            gameObject.SetActive(false);
            BlackWireBig2.SetActive(true);
				GameObject.Find ("Scene18Controll").GetComponent<Scene18Controll> ().BlackBig2ON = true;
			
        }

    }
}
public class BlueTrigger : MonoBehaviour
{

  
		
    GameObject BlueWireBig;
    

    void Awake()
    {
        BlueWireBig = GameObject.Find("BlueWireBig");
        BlueWireBig.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "BlueWireBigTrigger")
        {
            gameObject.SetActive(false);
            BlueWireBig.SetActive(true);
				GameObject.Find ("Scene18Controll").GetComponent<Scene18Controll> ().BlueBigON = true;
			
        }

    }
}
public class CassetTrigger : MonoBehaviour
{

  
		
    GameObject Boy;
    GameObject NextLevel;
    

    void Awake()
    {
       Boy = GameObject.Find("Boy");
        Boy.SetActive(false);
    }

    void Start()
    {
	  NextLevel = GameObject.Find("NextLevel");

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "TVItem")
        {
			Boy.SetActive (true);
		gameObject.transform.position = new Vector2 (-100,0);
		gameObject.SetActive (false);
		NextLevel.transform.position = new Vector2 (0, 0);
		
        }

    }
}
public class RedTrigger : MonoBehaviour
{

  
		
    GameObject RedWireBig;
    

    void Awake()
    {
        RedWireBig = GameObject.Find("RedWireBig");
        RedWireBig.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "RedWireBigTrigger")
        {
            gameObject.SetActive(false);
            RedWireBig.SetActive(true);
				GameObject.Find ("Scene18Controll").GetComponent<Scene18Controll> ().RedBigON = true;
			
        }

    }
}
public class YellowTrigger : MonoBehaviour
{

  
		
    GameObject YellowWireBig;
    

    void Awake()
    {
        YellowWireBig = GameObject.Find("YellowWireBig");
        YellowWireBig.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // This one matches YellowWireTrigger, without the Big that the other wire triggers' names
        // carry.
        if (coll.gameObject.name == "YellowWireTrigger")
        {
            gameObject.SetActive(false);
            YellowWireBig.SetActive(true);
				GameObject.Find ("Scene18Controll").GetComponent<Scene18Controll> ().YellowBigON = true;
			
        }

    }
}
