/*
 * Turns pointer drags into fruit slicing and keeps the score. Each frame, Update first compares
 * the static Total with the best values in PlayerPrefs. Then, while DestroyedObject.GODestroyed is
 * set and a touch moves or the left mouse button is held, it moves this object under the pointer
 * and casts a 2D ray. A hit on a tagged object adds or removes score, clones that tag's templates
 * at the trail's pose and destroys the hit object. Start must run first so the AudioSource clip
 * and the Best label hold their values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.Plugins.ButtonSoundsEditor;

public class TouchPosition1 : MonoBehaviour
{
    /// <summary>
    /// Running score, static, so every instance shares it and it survives scene loads; other
    /// scripts can read or change it by class name.
    /// </summary>
    public static int Total = 0;
  
    /// <summary>
    /// Its transform supplies the position and rotation for every spawned clone, so clones appear
    /// where the trail object is rather than at the hit object.
    /// </summary>
    public GameObject trail;

    /// <summary>
    /// Each public object below is a template. Its private partner ending in 1 first copies the
    /// template reference and then holds the newest clone, so the timed Destroy calls target clones
    /// rather than the template.
    /// </summary>
    public GameObject Apple;
    GameObject Apple1=null;
    public GameObject ASlice;
    GameObject ASlice1 = null;

    public GameObject Banana_A;
    GameObject Banana_A1 = null;
    public GameObject BSlice;
    GameObject BSlice1 = null;

    public GameObject Bomb;
    GameObject Bomb1 = null;

    public GameObject Grephs;
    GameObject Grephs1 = null;

    public GameObject Orange;
    GameObject Orange1 = null;
    public GameObject OSlice;
    GameObject OSlice1 = null;

    public GameObject Pineapple_A;
    GameObject Pineapple_A1 = null;
    public GameObject PSlice;
    GameObject PSlice1 = null;

    public GameObject Strawberry;
    GameObject Strawberry1 = null;
    public GameObject SSlice;
    GameObject SSlice1 = null;

    public GameObject Watermelon;
    GameObject Watermelon1 = null;
    public GameObject WSlice;
    GameObject WSlice1 = null;

    /// <summary>
    /// Splash templates are cloned together with their fruit, but unlike whole-fruit and slice
    /// clones, this class never gives them a destroy timer.
    /// </summary>
    public GameObject SpleshApple;
    GameObject SpleshApple1 = null;

    public GameObject SpleshBanana;
    GameObject SpleshBanana1 = null;

    public GameObject SpleshStrabarry;
    GameObject SpleshStrabarry1 = null;

    public GameObject SpleshOrange;
    GameObject SpleshOrange1 = null;

    public GameObject SpleshGrephs;
    GameObject SpleshGrephs1 = null;

    public GameObject SpleshWatermelon;
    GameObject SpleshWatermelon1 = null;

    public GameObject SpleshPineapple;
    GameObject SpleshPineapple1 = null;

    public Text TotalFruitSlice;
    public Text Best;
    public Text GameOverText;

    /// <summary>
    /// Static copy of the number in the Best label, refreshed at the top of every Update.
    /// </summary>
    public static int HighScore;

    Scene s;

    public GameObject GameOverPanel;

    public Text TotalInPanel;
    public Text HighScoreText;
    public Text BestScoreInPause;

    public Button NextLevel;

    public AudioClip GameMusic;

    public Button PauseBTNU;
    public Button PauseBTNP;
    

    void Start()
    {
        // Requires an AudioSource on this GameObject; Update restarts the same source, with this
        // clip, on every slicing hit.
        GetComponent<AudioSource>().clip = GameMusic;

        s = SceneManager.GetActiveScene();

        // Only the arcade scene loads the stored best into the Best label. In any other scene the
        // label must already hold an integer, because Update parses it every frame.
        if (s.name == "ArcadeScene")
        {
            Best.text = PlayerPrefs.GetInt("BESTARCADE", 0).ToString();
        }
    }


    void Update()
    {
        // int.Parse throws a FormatException if Best.text is not a plain integer, which abandons
        // the rest of this Update.
        HighScore = int.Parse(Best.text);

        // GetInt's default here is Total itself, so while LASTTOTAL has never been stored the
        // comparison is false and nothing is written. Once the key exists, this code only ever
        // raises it.
        if (Total > PlayerPrefs.GetInt("LASTTOTAL", Total))
        {
            PlayerPrefs.SetInt("LASTTOTAL", Total);
            PlayerPrefs.Save();
        }

        // New record: with a stored best of 12 and Total at 13, this saves 13 and shows "13" in
        // Best at once.
        if (Total > PlayerPrefs.GetInt("BESTARCADE", 0))
        {
            PlayerPrefs.SetInt("BESTARCADE", Total);
            Best.text = Total.ToString();
            PlayerPrefs.Save();
        }

        // Slicing input is handled only while this static flag on DestroyedObject is true; the
        // score syncing above runs regardless.
        if (DestroyedObject.GODestroyed)
        {
            // && binds tighter than ||, so this reads as (first touch moving) or (left mouse
            // button held). Both rays below take their screen point from Input.mousePosition.
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetMouseButton(0))
            {
                // The plane passes through this object's current position with the camera's
                // forward as its normal, so following the pointer keeps the object at its present
                // depth along the view direction.
                Plane objPlane = new Plane(Camera.main.transform.forward, this.transform.position);

                Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);


                float rayDistance;

                // Raycast returns false when the ray is parallel to the plane or meets it behind
                // its origin, and the object then stays where it was.
                if (objPlane.Raycast(mRay, out rayDistance))
                {
                    transform.position = mRay.GetPoint(rayDistance);
                }

                Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);

                // The Vector3 origin and direction are implicitly converted to Vector2, dropping
                // z. RaycastHit2D converts to true only when a collider was hit.
                RaycastHit2D hit1 = Physics2D.Raycast(ray1.origin, ray1.direction, Mathf.Infinity);

                if (hit1)
                {
                    // Play restarts the clip from its start, so the sound restarts on every frame
                    // in which the ray hits any collider.
                    GetComponent<AudioSource>().Play();

                    // The tag checks are separate ifs, not else-if. Destroy is deferred to the end
                    // of the frame, so each later check still reads the same hit object, and only
                    // its matching branch runs.
                    if (hit1.collider.gameObject.tag == "Apple")
                    {
                        Apple1 = Apple;
                        ASlice1 = ASlice;
                        SpleshApple1 = SpleshApple;

                        // Every fruit branch adds exactly one point and refreshes the score label
                        // at once, before any clone is made.
                        Total++;
                        TotalFruitSlice.text = Total.ToString();

                        if (Apple == null || SpleshApple == null || ASlice == null)
                        {
                            Apple = Instantiate(Apple, trail.transform.position, trail.transform.rotation);
                            ASlice = Instantiate(ASlice, trail.transform.position, trail.transform.rotation);
                            SpleshApple = Instantiate(SpleshApple, trail.transform.position, trail.transform.rotation);
                        }
                        else
                        {
                            // Clones appear at the trail's pose, and the partner fields now hold
                            // them. The two Destroy calls below remove the whole-fruit and slice
                            // clones after 2 seconds, while the hit object itself goes at the end
                            // of this frame.
                            Apple1 = Instantiate(Apple1, trail.transform.position, trail.transform.rotation);
                            ASlice1 = Instantiate(ASlice1, trail.transform.position, trail.transform.rotation);
                            SpleshApple1 = Instantiate(SpleshApple1, trail.transform.position, trail.transform.rotation);
                        }

                        Destroy(ASlice1, 2.0f);
                        Destroy(Apple1, 2.0f);
                        Destroy(hit1.collider.gameObject);

                    }

                    // Same steps as the apple branch, using the banana templates.
                    if (hit1.collider.gameObject.tag == "Banana")
                    {
                        Banana_A1 = Banana_A;
                        BSlice1 = BSlice;
                        SpleshBanana1 = SpleshBanana;

                        Total++;
                        TotalFruitSlice.text = Total.ToString();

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

                        Destroy(BSlice1, 2.0f);
                        Destroy(Banana_A1, 2.0f);
                        Destroy(hit1.collider.gameObject);


                    }

                    if (hit1.collider.gameObject.tag == "Bomb")
                    {
                        // A bomb costs 10 points, floored at zero: Total 25 becomes 15 and Total 7
                        // becomes 0, so this branch never yields a negative score.
                        if (Total >= 10)
                        {
                            Total = Total - 10;
                        }
                        else
                        {
                            Total = 0;
                        }

                        TotalFruitSlice.text = Total.ToString();

                        Bomb1 = Bomb;

                        if (Bomb == null)
                        {

                            Bomb = Instantiate(Bomb, trail.transform.position, trail.transform.rotation);
                        }
                        else
                        {
                            // Only a bomb clone is made here, with no slice or splash, and it is
                            // removed after 2 seconds.
                            Bomb1 = Instantiate(Bomb1, trail.transform.position, trail.transform.rotation);
                            Debug.Log("Game Over Here..");
                        }

                        Destroy(Bomb1, 2.0f);
                        Destroy(hit1.collider.gameObject);

                    }


                    // The Grephs branch has no slice template, so only the whole clone gets the
                    // 2-second timer; its splash clone stays.
                    if (hit1.collider.gameObject.tag == "Grephs")
                    {
                        Grephs1 = Grephs;

                        SpleshGrephs1 = SpleshGrephs;

                        Total++;
                        TotalFruitSlice.text = Total.ToString();

                        if (Grephs == null || SpleshGrephs == null)
                        {
                            Grephs = Instantiate(Grephs, trail.transform.position, trail.transform.rotation);

                            SpleshGrephs = Instantiate(SpleshGrephs, trail.transform.position, trail.transform.rotation);
                        }
                        else
                        {
                            Grephs1 = Instantiate(Grephs1, trail.transform.position, trail.transform.rotation);

                            SpleshGrephs1 = Instantiate(SpleshGrephs1, trail.transform.position, trail.transform.rotation);
                        }

                        Destroy(Grephs1, 2.0f);
                        Destroy(hit1.collider.gameObject);

                    }


                    // The orange, pineapple, strawberry and watermelon branches repeat the apple
                    // pattern with their own three templates each.
                    if (hit1.collider.gameObject.tag == "Orange")
                    {
                        Orange1 = Orange;
                        OSlice1 = OSlice;
                        SpleshOrange1 = SpleshOrange;

                        Total++;
                        TotalFruitSlice.text = Total.ToString();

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

                        Destroy(OSlice1, 2.0f);

                        Destroy(Orange1, 2.0f);
                        Destroy(hit1.collider.gameObject);
                    }


                    if (hit1.collider.gameObject.tag == "Pineapple")
                    {
                        Pineapple_A1 = Pineapple_A;
                        PSlice1 = PSlice;
                        SpleshPineapple1 = SpleshPineapple;

                        Total++;
                        TotalFruitSlice.text = Total.ToString();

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

                        Destroy(PSlice1, 2.0f);
                        Destroy(Pineapple_A1, 2.0f);
                        Destroy(hit1.collider.gameObject);
                    }


                    if (hit1.collider.gameObject.tag == "Strawberry")
                    {
                        Strawberry1 = Strawberry;
                        SSlice1 = SSlice;
                        SpleshStrabarry1 = SpleshStrabarry;

                        Total++;
                        TotalFruitSlice.text = Total.ToString();

                        if (Strawberry == null || SpleshStrabarry == null || SSlice == null)
                        {
                            Strawberry = Instantiate(Strawberry, trail.transform.position, trail.transform.rotation);
                            SSlice = Instantiate(SSlice, trail.transform.position, trail.transform.rotation);
                            SpleshStrabarry = Instantiate(SpleshStrabarry, trail.transform.position, trail.transform.rotation);
                        }
                        else
                        {
                            Strawberry1 = Instantiate(Strawberry1, trail.transform.position, trail.transform.rotation);
                            SSlice1 = Instantiate(SSlice1, trail.transform.position, trail.transform.rotation);
                            SpleshStrabarry1 = Instantiate(SpleshStrabarry1, trail.transform.position, trail.transform.rotation);
                        }

                        Destroy(SSlice1, 2.0f);
                        Destroy(Strawberry1, 2.0f);
                        Destroy(hit1.collider.gameObject);
                    }

                    if (hit1.collider.gameObject.tag == "Watermelon")
                    {
                        Watermelon1 = Watermelon;
                        WSlice1 = WSlice;
                        SpleshWatermelon1 = SpleshWatermelon;

                        Total++;
                        TotalFruitSlice.text = Total.ToString();

                        if (Watermelon == null || SpleshWatermelon == null || WSlice == null)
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

                        Destroy(WSlice1, 2.0f);

                        Destroy(Watermelon1, 2.0f);
                        Destroy(hit1.collider.gameObject);
                    }
                }

            }
        }

        // Shows HighScore as parsed at the start of this frame, so a record set above appears here
        // only on the next frame.
        BestScoreInPause.text = HighScore.ToString();
    }

}
