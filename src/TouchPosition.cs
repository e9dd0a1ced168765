/*
 * Lets the player slice objects by dragging a touch or holding the mouse. Each frame in Update
 * this object follows the pointer, and a 2D raycast under the pointer finds a tagged object; the
 * tag decides which prefab clones appear, how the score changes and whether the game ends. The
 * score lives in the static Total and is mirrored into UI texts. In the "ClassicScenes" scene the
 * best score is kept in PlayerPrefs under one key and shown in Best. A bomb hit shows the
 * game-over panel, removes named objects and disables both pause buttons, while a freeze hit
 * raises the static FREEZObject flag that drives the Freeze label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TouchPosition : MonoBehaviour
{

    // Fruits Object
    public GameObject trail;
    public GameObject Apple;
    /// <summary>
    /// Each field ending in 1 is a working copy of the public reference above it. It is filled at
    /// the start of a hit block and then either cloned from or scheduled for destruction.
    /// </summary>
    GameObject Apple1;
    public GameObject ASlice;
    GameObject ASlice1;
    public GameObject Banana_A;
    GameObject Banana_A1;
    public GameObject BSlice;
    GameObject BSlice1;
    public GameObject Bomb;
    GameObject Bomb1;
    public GameObject Grephs;
    GameObject Grephs1;
    public GameObject Orange;
    GameObject Orange1;
    public GameObject OSlice;
    GameObject OSlice1;
    public GameObject Pineapple_A;
    GameObject Pineapple_A1;
    public GameObject PSlice;
    GameObject PSlice1;
    public GameObject Strawberry;
    GameObject Strawberry1;
    public GameObject SSlice;
    GameObject SSlice1;
    public GameObject Watermelon;
    GameObject Watermelon1;
    public GameObject WSlice;
    GameObject WSlice1;
    public GameObject SpleshApple;
    GameObject SpleshApple1;
    public GameObject SpleshBanana;
    GameObject SpleshBanana1;
    public GameObject SpleshGrephs;
    GameObject SpleshGrephs1;
    public GameObject SpleshOrange;
    GameObject SpleshOrange1;
    public GameObject SpleshPineapple;
    GameObject SpleshPineapple1;
    public GameObject SpleshStrawberry;
    GameObject SpleshStrawberry1;
    public GameObject SpleshWatermelon;
    GameObject SpleshWatermelon1;

    /// <summary>
    /// Running count of sliced fruit. It is static, so other classes can read it and it outlives
    /// scene loads; this class only ever adds 1 to it per fruit hit.
    /// </summary>
    public static int Total = 0;
    public Text TotalFruitSlice;
    public Text Best;
    /// <summary>
    /// Refreshed from Best.text at the start of every Update, before the best-score check, so
    /// within a frame it can trail the label by one update.
    /// </summary>
    public static int HighScore;
    /// <summary>
    /// Cached once in Start; every scene check in Update uses this value.
    /// </summary>
    Scene s;


    //---..... Game Over .............
    public GameObject GameOverPanel;
    public Text TotalInPanel;
    public Text TotalInPausePanel;
    public Text HighScoreText;

    //------ Freeze Objects ------

    public Text Freeze;
    /// <summary>
    /// Static flag shared with other classes. A hit on a "Frezz" object sets it, a bomb hit clears
    /// it, and the end of Update reads it to show or hide the Freeze label.
    /// </summary>
    public static bool FREEZObject = false;

    public Button PauseBTNU,PauseBTNP;

    public AudioClip odo;
    void Start()
    {
       
        // The freeze label starts hidden; Update re-derives its state each frame from FREEZObject.
        Freeze.GetComponent<Text>().enabled = false;
        // An AudioSource must be on this object or this line throws; its clip is replaced so every
        // later Play call plays odo.
        GetComponent<AudioSource>().clip = odo;
        s = SceneManager.GetActiveScene();

        if (s.name == "ClassicScenes")
        {
            // The default of 0 means a first run shows 0, which Update then parses as the high
            // score.
            Best.text = PlayerPrefs.GetInt("BESTCLASSSIC", 0).ToString();

        }

    }

    // Update is called once per frame
    void Update()
    {
        // int.Parse throws if Best.text is not a whole number, so the label must hold digits
        // before the first frame.
        HighScore = int.Parse(Best.text);
        //-------------- Calssic Ready ------------

       if(s.name == "ClassicScenes")
        {
            // Saves only on a strict improvement: with a stored best of 12, a Total of 13 writes
            // 13 and updates the label, while a Total of 12 leaves both untouched.
            if (Total > PlayerPrefs.GetInt("BESTCLASSSIC", 0))
            {
                PlayerPrefs.SetInt("BESTCLASSSIC", Total);
                Best.text = Total.ToString();
                PlayerPrefs.Save();
            }
        }
        //------------ Calssic
        if (DestroyedObject.GODestroyed)
        {
            // The check passes on a moving first touch or while the left mouse button is held.
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetMouseButton(0))
            {
               // A plane facing the camera through this object's current position keeps its depth
               // fixed, so the object slides under the pointer without moving toward or away from
               // the camera.
               Plane objplane = new Plane(Camera.main.transform.forward, transform.position);
            // Input.mousePosition is used for both rays, including on touch input.
            Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            float rayDist;
            if (objplane.Raycast(mRay, out rayDist))
                        {
                             transform.position = mRay.GetPoint(rayDist);
                        }


          Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // The ray returns the first 2D collider along the camera ray under the pointer. With no
        // hit, only the freeze label and pause-panel updates at the end of Update still run.
        RaycastHit2D raycastHit = Physics2D.Raycast(ray.origin, ray.direction, Mathf.Infinity);

        if (raycastHit)
        {

            // Any hit plays the sound, including bombs, freeze objects and colliders with none of
            // the tags below.
            GetComponent<AudioSource>().Play();

            // Apple
            if (raycastHit.collider.gameObject.tag == "Apple")
            {

                // The working copies take the current references before the branch, so the Destroy
                // calls at the end of the block act on whatever the copies hold after it.
                Apple1 = Apple;
                ASlice1 = ASlice;
                SpleshApple1 = SpleshApple;
                Total  += 1;
                TotalFruitSlice.text = Total.ToString();
                // If any of the three references tests null, the clones replace the public fields
                // themselves. Otherwise the clones go into the working copies and the public
                // fields keep their references.
                if (Apple == null || SpleshApple == null || ASlice == null)
                {


                    // Every clone in this class appears at trail's position and rotation.
                    Apple = Instantiate(Apple, trail.transform.position, trail.transform.rotation);
                    ASlice = Instantiate(ASlice, trail.transform.position, trail.transform.rotation);
                    SpleshApple = Instantiate(SpleshApple, trail.transform.position, trail.transform.rotation);

                }
                else
                {
                    Apple1 = Instantiate(Apple1, trail.transform.position, trail.transform.rotation);
                    ASlice1 = Instantiate(ASlice1, trail.transform.position, trail.transform.rotation);
                    SpleshApple1 = Instantiate(SpleshApple1, trail.transform.position, trail.transform.rotation);

                }

                // Only the fruit and slice copies are passed to Destroy with a 2-second delay; the
                // splash copy is not.
                Destroy(ASlice1,2);
                Destroy(Apple1,2);
                // Destroy is deferred to the end of the frame, so the later tag checks can still
                // read this object's tag. A collider has one tag, so at most one block runs per
                // hit.
                Destroy(raycastHit.collider.gameObject);
            }


            // Banana
            if (raycastHit.collider.gameObject.tag == "Banana")
            {

                Banana_A1 = Banana_A;
                BSlice1 = BSlice;
                SpleshBanana1 = SpleshBanana;
                Total += 1;
                TotalFruitSlice.text = Total.ToString();
                // Same pattern as the Apple block, for Banana_A, BSlice and SpleshBanana.
                if (Banana_A == null || SpleshBanana == null || BSlice == null)
                {


                    Banana_A = Instantiate(Banana_A, trail.transform.position, trail.transform.rotation);
                    BSlice = Instantiate(BSlice, trail.transform.position, trail.transform.rotation);
                    SpleshBanana = Instantiate(SpleshBanana, trail.transform.position, trail.transform.rotation);

                }
                else
                {
                    Banana_A1 = Instantiate(Banana_A1, trail.transform.position, trail.transform.rotation);
                    BSlice1 = Instantiate(BSlice1, trail.transform.position, trail.transform.rotation);
                    SpleshBanana1 = Instantiate(SpleshBanana1, trail.transform.position, trail.transform.rotation);

                }

                Destroy(BSlice1, 2);
                Destroy(Banana_A1, 2);
                Destroy(raycastHit.collider.gameObject);
            }

            // Bomb
            if (raycastHit.collider.gameObject.tag == "Bomb")
            {


                // A bomb neither adds to Total nor updates the score label.
                Bomb1 = Bomb;
               
               
                if (Bomb == null)
                {


                    Bomb = Instantiate(Bomb, trail.transform.position, trail.transform.rotation);
                   
                }
                else
                {
                    Bomb1 = Instantiate(Bomb1, trail.transform.position, trail.transform.rotation);
                    Debug.Log("Game Over Here..");
                }





                    // FindGameObjectWithTag returns a single object, so at most one object tagged
                    // "TouchObject" is removed.
                    Destroy(GameObject.FindGameObjectWithTag("TouchObject"));

   
                    GameOverPanel.SetActive(true);
                    // The panel shows the final Total and the high score parsed at the top of this
                    // Update; the pause-panel text also gets the high score.
                    TotalInPanel.text = Total.ToString();
                    HighScoreText.text = HighScore.ToString();
                    TotalInPausePanel.text = HighScore.ToString();

            Debug.Log("Over :: " + GameObject.FindGameObjectWithTag("Particle2"));

          

                    // GameObject.Find matches an exact name among active objects and returns one,
                    // so each call removes at most one object with that name.
                    Destroy(GameObject.Find("Apple"));
                    Destroy(GameObject.Find("Banana_A"));
                    Destroy(GameObject.Find("Bomb"));
                    Destroy(GameObject.Find("Grephs"));
                    Destroy(GameObject.Find("Orange"));
                    Destroy(GameObject.Find("Pineapple_A"));
                    Destroy(GameObject.Find("Strawberry"));
                    Destroy(GameObject.Find("Watermelon"));



                    Destroy(GameObject.Find("FreezObject"));

                    // Flag on another class; this is the only place this class sets it.
                    TransAlpha.GAMEOVER = true;
                    // Clearing freeze here also hides the Freeze label at the end of this same
                    // Update.
                    FREEZObject = false;




                    // Both pause buttons stop responding once the game is over.
                    PauseBTNU.interactable = false;
                    PauseBTNP.interactable = false;

                    // The bomb's working copy is destroyed after 1.5 seconds, sooner than the 2
                    // seconds used for fruit.
                    Destroy(Bomb1, 1.5f);
                    Destroy(raycastHit.collider.gameObject);
                }


                // Grephs

                if (raycastHit.collider.gameObject.tag == "Grephs")
                {

                    Grephs1 = Grephs;
                    SpleshGrephs1 = SpleshGrephs;
                    Total += 1;
                    TotalFruitSlice.text = Total.ToString();
                    // Unlike the other fruits, only Grephs is tested, and there is no slice
                    // prefab; only Grephs1 is passed to Destroy.
                    if (Grephs == null)
                    {


                        Grephs = Instantiate(Grephs, trail.transform.position, trail.transform.rotation);
                        SpleshGrephs = Instantiate(SpleshGrephs, trail.transform.position, trail.transform.rotation);


                    }
                    else
                    {
                        Grephs1 = Instantiate(Grephs1, trail.transform.position, trail.transform.rotation);
                        SpleshGrephs1 = Instantiate(SpleshGrephs1, trail.transform.position, trail.transform.rotation);
                    }

                    Destroy(Grephs1, 2);
                    Destroy(raycastHit.collider.gameObject);

                }


                // Orange
                if (raycastHit.collider.gameObject.tag == "Orange")
                {
                    Orange1 = Orange;
                    OSlice1 = OSlice;
                    SpleshOrange1 = SpleshOrange;
                    Total += 1;
                    TotalFruitSlice.text = Total.ToString();
                    // Orange follows the Apple pattern, with the same three-way null test and
                    // 2-second delays.
                    if (Orange == null || SpleshOrange == null || OSlice == null)
                    {

                        Orange = Instantiate(Orange, trail.transform.position, trail.transform.rotation);
                        OSlice = Instantiate(OSlice, trail.transform.position, trail.transform.rotation);
                        SpleshOrange = Instantiate(SpleshOrange, trail.transform.position, trail.transform.rotation);

                    }
                    else
                    {
                        Orange1 = Instantiate(Orange1, trail.transform.position, trail.transform.rotation);
                        OSlice1 = Instantiate(OSlice1, trail.transform.position, trail.transform.rotation);
                        SpleshOrange1 = Instantiate(SpleshOrange1, trail.transform.position, trail.transform.rotation);
                    }

                    Destroy(Orange1, 2);
                    Destroy(OSlice1, 2);
                    Destroy(raycastHit.collider.gameObject);
                }

                // Pineapple
                if (raycastHit.collider.gameObject.tag == "Pineapple")
                {
                    Pineapple_A1 = Pineapple_A;
                    PSlice1 = PSlice;
                    SpleshPineapple1 = SpleshPineapple;
                    Total += 1;
                    TotalFruitSlice.text = Total.ToString();
                    // Pineapple follows the Apple pattern.
                    if (Pineapple_A == null || SpleshPineapple == null || PSlice == null)
                    {

                        Pineapple_A = Instantiate(Pineapple_A, trail.transform.position, trail.transform.rotation);
                        PSlice = Instantiate(PSlice, trail.transform.position, trail.transform.rotation);
                        SpleshPineapple = Instantiate(SpleshPineapple, trail.transform.position, trail.transform.rotation);

                    }
                    else
                    {
                        Pineapple_A1 = Instantiate(Pineapple_A1, trail.transform.position, trail.transform.rotation);
                        PSlice1 = Instantiate(PSlice1, trail.transform.position, trail.transform.rotation);
                        SpleshPineapple1 = Instantiate(SpleshPineapple1, trail.transform.position, trail.transform.rotation);
                    }

                    Destroy(PSlice1, 2);
                    Destroy(Pineapple_A1, 2);
                    Destroy(raycastHit.collider.gameObject);
                }

                //Strawberry
                if (raycastHit.collider.gameObject.tag == "Strawberry")
                {

                    Strawberry1 = Strawberry;
                    SSlice1 = SSlice;
                    SpleshStrawberry1 = SpleshStrawberry;
                    Total += 1;
                    TotalFruitSlice.text = Total.ToString();
                    // Strawberry follows the Apple pattern.
                    if (Strawberry == null || SpleshStrawberry == null || SSlice == null)
                    {

                        Strawberry = Instantiate(Strawberry, trail.transform.position, trail.transform.rotation);
                        SSlice = Instantiate(SSlice, trail.transform.position, trail.transform.rotation);
                        SpleshStrawberry = Instantiate(SpleshStrawberry, trail.transform.position, trail.transform.rotation);

                    }
                    else
                    {
                        Strawberry1 = Instantiate(Strawberry1, trail.transform.position, trail.transform.rotation);
                        SSlice1 = Instantiate(SSlice1, trail.transform.position, trail.transform.rotation);
                        SpleshStrawberry1 = Instantiate(SpleshStrawberry1, trail.transform.position, trail.transform.rotation);
                    }

                    Destroy(SSlice1, 2);
                    Destroy(Strawberry1, 2);
                    Destroy(raycastHit.collider.gameObject);
                }

                // Watermelon
                if (raycastHit.collider.gameObject.tag == "Watermelon")
                {

                    Watermelon1 = Watermelon;
                    WSlice1 = WSlice;
                    SpleshWatermelon1 = SpleshWatermelon;
                    Total += 1;
                    TotalFruitSlice.text = Total.ToString();
                    // Only Watermelon is tested here, though its slice and splash are cloned in
                    // both branches.
                    if (Watermelon == null)
                    {

                        Watermelon = Instantiate(Watermelon, trail.transform.position, trail.transform.rotation);
                        WSlice = Instantiate(WSlice, trail.transform.position, trail.transform.rotation);
                        SpleshWatermelon = Instantiate(SpleshWatermelon, trail.transform.position, trail.transform.rotation);

                    }
                    else
                    {
                        Watermelon1 = Instantiate(Watermelon1, trail.transform.position, trail.transform.rotation);
                        WSlice1 = Instantiate(WSlice1, trail.transform.position, trail.transform.rotation);
                        SpleshWatermelon1 = Instantiate(SpleshWatermelon1, trail.transform.position, trail.transform.rotation);
                    }

                    Destroy(WSlice1, 2);
                    Destroy(Watermelon1, 2);
                    Destroy(raycastHit.collider.gameObject);
                }

                // A freeze hit adds nothing to Total. Its only effect is the flag, which stays
                // true until a bomb hit clears it or another class does.
                if (raycastHit.collider.gameObject.tag == "Frezz")
                {
                    Destroy(raycastHit.collider.gameObject);
                    FREEZObject = true;
                    Debug.Log("FREEZObject : " + FREEZObject);
                }

            }

                
            }
            }


        // Together with the check below, this shows the label while the flag is set and hides it
        // otherwise, every frame regardless of input.
        if(FREEZObject)
        {
            Freeze.GetComponent<Text>().enabled = true;
            
        }

        if (!FREEZObject)
        {
            Freeze.GetComponent<Text>().enabled = false;

        }


        // The pause-panel text is overwritten every frame with the high score, so anything written
        // there elsewhere lasts only until the next Update.
        TotalInPausePanel.text = HighScore.ToString();
    }
}
