/*
 * Runs a tap-and-drag puzzle. Tapping one of five wires or the cassette plays its play animation.
 * Half a second later that object moves to (-100, 0) and a draggable item is activated in its
 * place. An item follows the pointer while held and snaps back to its start position otherwise.
 * Trigger components set the five public Big flags; once all are true the TV sound is muted, taps
 * on TVItem stop and the cassette appears. Tapping NextLevel sets the overlay's Out flag and loads
 * the next scene two seconds later.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene18Controll : MonoBehaviour
{
    GameObject TVRetool;

    GameObject RedWire;
    Animator RedWireAnim;
    GameObject BlueWire;
    Animator BlueWireAnim;
    GameObject BlackWire1;
    Animator BlackWire1Anim;
    GameObject BlackWire2;
    Animator BlackWire2Anim;
    GameObject YellowWire;
    Animator YellowWireAnim;

    GameObject RedWireItem;
    GameObject BlueWireItem;
    GameObject BlackWire1Item;
    GameObject BlackWire2Item;
    GameObject YellowWireItem;

    /// <summary>
    /// Set only from outside, by the trigger components, when a wire item reaches its target;
    /// Update acts once all five are true.
    /// </summary>
    public bool YellowBigON = false;
    public bool BlackBig1ON = false;
    public bool BlackBig2ON = false;
    public bool BlueBigON = false;
    public bool RedBigON = false;

    /// <summary>
    /// Stays false until TVOFF first runs, so for the half second before that the all-flags branch
    /// in Update mutes the sound and queues TVOFF again every frame.
    /// </summary>
    bool check = false;

    /// <summary>
    /// Each drag flag turns on with a press over its item and off with a release over it; while on,
    /// the item tracks the pointer.
    /// </summary>
    bool followRed = false;
    bool followBlue = false;
    bool followBlack1 = false;
    bool followBlack2 = false;
    bool followYellow = false;

    /// <summary>
    /// Start positions of the items; an item not being dragged is put back here every frame.
    /// </summary>
    Vector2 RedPos;
    Vector2 BluePos;
    Vector2 Black1Pos;
    Vector2 Black2Pos;
    Vector2 YellowPos;

    GameObject TVItem;
    /// <summary>
    /// Tap counter for TVItem: the first tap makes it 1 and shows TVRetool, the second makes it 2
    /// and is undone by the check in Update, so taps toggle the panel.
    /// </summary>
    int TVuse = 0;
    /// <summary>
    /// Set when all five flags are on; after that TVItem taps are ignored and TVRetool stays hidden
    /// once TVOFF runs.
    /// </summary>
    bool TVuseBool = false;

    GameObject Cassete;
    Animator CasseteAnim; 

    GameObject CasseteItem;
    Vector2 CasseteItemPos;
    bool CasseteItemFollow = false;

    GameObject NextLevel;

    AudioSource Source18;
    AudioClip TV;

    Animator DarkEffectAnim;

    void Start()
    {

        DarkEffectAnim = GameObject.Find("DarkEffect").GetComponent<Animator>();
        // In is set at load; the NextLevel tap clears it and sets Out.
        DarkEffectAnim.SetBool("In", true);

        Source18 = GameObject.Find("Source18").GetComponent<AudioSource>();
        TV = Resources.Load<AudioClip>("Audio/Sound/TV");
        Source18.clip = TV;
        // The clip plays until all five Big flags are set, when Update mutes Source18 rather than
        // stopping it.
        Source18.Play();

        NextLevel = GameObject.Find("NextLevel");

    Cassete = GameObject.Find("Cassete");
    CasseteAnim = GameObject.Find ("Cassete"). GetComponent<Animator> ();
    Cassete.SetActive (false);

    CasseteItem = GameObject.Find("CasseteItem");
    CasseteItemPos = CasseteItem.transform.position;
    // Every object is found before it is deactivated because GameObject.Find only returns active
    // objects; the start position is read first too, and the same order is kept for the wire items
    // and TVRetool below.
    CasseteItem.SetActive (false);


    TVRetool = GameObject.Find("TVRetool");

        RedWire = GameObject.Find("RedWire");
        RedWireAnim = GameObject.Find("RedWire").GetComponent<Animator>();
        BlueWire = GameObject.Find("BlueWire");
        BlueWireAnim = GameObject.Find("BlueWire").GetComponent<Animator>();
        BlackWire1 = GameObject.Find("BlackWire1");
        BlackWire1Anim = GameObject.Find("BlackWire1").GetComponent<Animator>();
        BlackWire2 = GameObject.Find("BlackWire2");
        BlackWire2Anim = GameObject.Find("BlackWire2").GetComponent<Animator>();
        YellowWire = GameObject.Find("YellowWire");
        YellowWireAnim = GameObject.Find("YellowWire").GetComponent<Animator>();

        RedWireItem = GameObject.Find("RedWireItem");
        BlueWireItem = GameObject.Find("BlueWireItem");
        BlackWire1Item = GameObject.Find("BlackWire1Item");
        BlackWire2Item = GameObject.Find("BlackWire2Item");
        YellowWireItem = GameObject.Find("YellowWireItem");

        RedWireItem.SetActive(false);
        BlueWireItem.SetActive(false);
        BlackWire1Item.SetActive(false);
        BlackWire2Item.SetActive(false);
        YellowWireItem.SetActive(false);

        RedPos = RedWireItem.transform.position;
        BluePos = BlueWireItem.transform.position;
        Black1Pos = BlackWire1Item.transform.position;
        Black2Pos = BlackWire2Item.transform.position;
        YellowPos = YellowWireItem.transform.position;

        // Hidden until the first tap on TVItem.
        TVRetool.SetActive(false);

    TVItem = GameObject.Find ("TVItem");
    }
    void Update()
    {

        //Touch /////////////////////////////////////////////////////////////////////////////////////


        Vector2 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);



        /////////////////////////////////////Red
        Bounds redcol = RedWireItem.GetComponent<SpriteRenderer>().bounds;
        // Hit test: the pointer's world point inside the item's sprite bounds. Input is ignored
        // whenever Time.timeScale is not exactly 1.
        bool Red = redcol.Contains(tapPoint);

        if (Red == true && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followRed = true;
            }
            // A release only clears the flag if the pointer is over the item, which holds while
            // dragging since the item sits under the pointer.
            if (Input.GetMouseButtonUp(0))
            {
                followRed = false;
            }
        }
        if (followRed == true)
        {
            // z is fixed at 0, the same depth the Vector2 start positions restore.
            RedWireItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        // Items not being dragged return to their start position every frame, so letting go
        // anywhere that fires no trigger snaps the item back.
        if (followRed == false)
        {
            RedWireItem.transform.position = RedPos;
        }

        ////Blue
        Bounds Bluecol = BlueWireItem.GetComponent<SpriteRenderer>().bounds;
        // The blue item, and the black and yellow ones below, repeat the red item's press, drag
        // and snap-back steps.
        bool Blue = Bluecol.Contains(tapPoint);

        if (Blue == true && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followBlue = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                followBlue = false;
            }
        }
        if (followBlue == true)
        {
            BlueWireItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (followBlue == false)
        {
            BlueWireItem.transform.position = BluePos;
        }

        ////Black1
        Bounds Black1col = BlackWire1Item.GetComponent<SpriteRenderer>().bounds;
        bool Black1 = Black1col.Contains(tapPoint);

        if (Black1 == true && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followBlack1 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                followBlack1 = false;
            }
        }
        if (followBlack1 == true)
        {
            BlackWire1Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (followBlack1 == false)
        {
            BlackWire1Item.transform.position = Black1Pos;
        }

        ////Black2
        Bounds Black2col = BlackWire2Item.GetComponent<SpriteRenderer>().bounds;
        bool Black2 = Black2col.Contains(tapPoint);

        if (Black2 == true && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followBlack2 = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                followBlack2 = false;
            }
        }
        if (followBlack2 == true)
        {
            BlackWire2Item.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (followBlack2 == false)
        {
            BlackWire2Item.transform.position = Black2Pos;
        }

        ////Yellow
        Bounds Yellowcol = YellowWireItem.GetComponent<SpriteRenderer>().bounds;
        bool Yellow = Yellowcol.Contains(tapPoint);

        if (Yellow == true && Time.timeScale == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                followYellow = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                followYellow = false;
            }
        }
        if (followYellow == true)
        {
            YellowWireItem.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
        }
        if (followYellow == false)
        {
            YellowWireItem.transform.position = YellowPos;
        }

        ////////////////////////////////////////////////////////////////////////////////////

        Bounds rwcol = RedWire.GetComponent<SpriteRenderer>().bounds;
        bool RWire = rwcol.Contains (tapPoint);
        	
        // A press on an in-scene wire sets its play parameter and schedules RedOff 0.5 s later,
        // which moves the wire aside and activates its draggable item; the next four blocks do the
        // same for their wires with their own Off methods.
        if (RWire == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {

                    RedWireAnim.SetBool("play", true);

                Invoke ("RedOff", 0.5f);
            }
        }

        Bounds bwcol = BlueWire.GetComponent<SpriteRenderer>().bounds;
        bool BWire = bwcol.Contains (tapPoint);

        if (BWire == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {

                    BlueWireAnim.SetBool("play", true);

                Invoke ("BlueOff", 0.5f);
            }
        }

        Bounds ywcol = YellowWire.GetComponent<SpriteRenderer>().bounds;
        bool YWire = ywcol.Contains (tapPoint);

        if (YWire == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {

                    YellowWireAnim.SetBool("play", true);

                Invoke ("YellowOff", 0.5f);
            }
        }

        Bounds bw1col = BlackWire1.GetComponent<SpriteRenderer>().bounds;
        bool BW1Wire = bw1col.Contains (tapPoint);

        if (BW1Wire == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {

                    BlackWire1Anim.SetBool("play", true);

                Invoke ("Black1Off", 0.5f);
            }
        }

        Bounds bw2col = BlackWire2.GetComponent<SpriteRenderer>().bounds;
        bool BW2Wire = bw2col.Contains (tapPoint);

        if (BW2Wire == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {

                    BlackWire2Anim.SetBool("play", true);

                Invoke ("Black2Off", 0.5f);
            }
        }

        Bounds tvcol = TVItem.GetComponent<SpriteRenderer>().bounds;
        bool TV = tvcol.Contains (tapPoint);

        if (TV == true && Time.timeScale == 1 && TVuseBool == false) {
            if (Input.GetMouseButtonDown (0)) {
                TVuse++;
                TVRetool.SetActive (true);
                
            }
        }
        // A second tap has just shown the panel this frame; this hides it again in the same frame
        // and restarts the count at 0.
        if (TVuse > 1) {
            TVRetool.SetActive (false);
            TVuse = 0;
        }

    Bounds cassetecol = Cassete.GetComponent<SpriteRenderer>().bounds;
    bool CasseteHit = cassetecol.Contains (tapPoint);

    // Same tap pattern for the cassette: play animation, then OffCassete activates CasseteItem
    // after 0.5 s.
    if (CasseteHit == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {

                    CasseteAnim.SetBool("play", true);


                Invoke ("OffCassete", 0.5f);
            }
        }

    Bounds cassetecol2 = CasseteItem.GetComponent<SpriteRenderer>().bounds;
    bool Cassete2 = cassetecol2.Contains (tapPoint);

    // CasseteItem drags and snaps back exactly like the wire items.
    if (Cassete2 == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {
                CasseteItemFollow = true;
            }
            if (Input.GetMouseButtonUp (0)) {
                CasseteItemFollow = false;
            }
        }
    if (CasseteItemFollow == true) {
        CasseteItem.transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0);
        }
    if (CasseteItemFollow == false) {
        CasseteItem.transform.position = CasseteItemPos;
        }



    // Needs all five flags. Mutes the TV sound, blocks TVItem taps and schedules TVOFF, which
    // reveals the cassette and sets check.
    if (YellowBigON == true && BlackBig1ON == true && BlackBig2ON == true && BlueBigON == true && RedBigON == true) {
        if (check == false) {
         Source18.mute = true;
          TVuseBool = true;
         Invoke ("TVOFF", 0.5f);
        } 
       }

       
        // CassetTrigger moves NextLevel to the origin when it touches TVItem; a tap on it starts
        // the scene change.
        Bounds ncol = NextLevel.GetComponent<SpriteRenderer> ().bounds;
        bool Next = ncol.Contains (tapPoint);
        
        if (Next == true && Time.timeScale == 1) {
            if (Input.GetMouseButtonDown (0)) {
               
               
            // Swaps the overlay from In to Out and loads the next scene through NextLevelVoid two
            // seconds later.
            DarkEffectAnim.SetBool("In",false);
            DarkEffectAnim.SetBool("Out",true);
            Invoke("NextLevelVoid",2);
            }
        }
    }

     void NextLevelVoid() {
        
            // Stores 21 as CurrentLevel before loading Scene18.5 by name, which must be listed in
            // the build settings.
            PlayerPrefs.SetInt ("CurrentLevel", 21);
            SceneManager.LoadScene ("Scene18.5");

         }

    void OffCassete () {
        // Runs via Invoke. The cassette is moved to (-100, 0) instead of deactivated, so its
        // bounds no longer sit under taps at its old place, and CasseteItem is activated.
        Cassete.transform.position = new Vector2 (-100, 0);
        CasseteItem.SetActive (true);
     }

    void Black2Off () {
        // The five wire Off methods repeat this: move the wire to (-100, 0) and activate its
        // draggable item.
        BlackWire2.transform.position = new Vector2 (-100, 0);
        BlackWire2Item.SetActive (true);
     }
        
    void Black1Off () {
        BlackWire1.transform.position = new Vector2 (-100, 0);
        BlackWire1Item.SetActive (true);
     }

     void YellowOff () {
        YellowWire.transform.position = new Vector2 (-100, 0);
        YellowWireItem.SetActive (true);
     }

    void BlueOff () {
        BlueWire.transform.position = new Vector2 (-100, 0);
        BlueWireItem.SetActive (true);
     }

     void RedOff () {
        RedWire.transform.position = new Vector2 (-100, 0);
        RedWireItem.SetActive (true);
     }

     void TVOFF() {
        
        // Hides the retool panel, sets check so Update stops queuing this call, and shows Cassete
        // for the tap step.
        TVRetool.SetActive (false);
    check = true;
        Cassete.SetActive (true);
     }

     
    }
