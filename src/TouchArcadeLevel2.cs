/*
 * Turns pointer or touch drags into fruit slicing for an arcade level and keeps a best score in
 * PlayerPrefs. Each frame Update first copies the running total into storage if it beats the
 * stored best. Then, only while DestroyedObject.GODestroyed is true and the pointer is held or a
 * touch moves, it moves this object under the pointer and casts a 2D ray there. A tagged hit adds
 * to or takes from the static Total, spawns effect copies at the trail's pose and removes the hit
 * object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expected to sit on an object that also has an AudioSource, since Start and Update both fetch one
/// with GetComponent.
/// </summary>
public class TouchArcadeLevel2 : MonoBehaviour {

    /// <summary>
    /// Supplies the position and rotation for every copy spawned on a hit, so the effects appear
    /// where the trail is rather than where the hit object was.
    /// </summary>
    public GameObject trail;
    public GameObject Apple;
    /// <summary>
    /// Each public field below holds a source object, and the private field with the trailing 1
    /// holds the most recent copy made from it, which is what the delayed Destroy calls act on.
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
    public GameObject SpleshStrabarry;
    GameObject SpleshStrabarry1;
    public GameObject SpleshOrange;
    GameObject SpleshOrange1;
    public GameObject SpleshGrephs;
    GameObject SpleshGrephs1;
    public GameObject SpleshWatermelon;
    GameObject SpleshWatermelon1;
    public GameObject SpleshPineapple;
    GameObject SpleshPineapple1;
    /// <summary>
    /// Static, so it is shared by every instance and keeps its value between scene loads unless
    /// other code resets it.
    /// </summary>
    public static int Total = 0;
    public Text TotalFruitSlice;
    public Text Best;
    public Text BestScoreInPausePanel;
    /// <summary>
    /// Refreshed every frame from the Best label's text.
    /// </summary>
    public static int HighScore;
    public AudioClip SliceSound;

    /// <summary>
    /// Uses the same PlayerPrefs key as Update; 0 is shown when no best has been saved.
    /// </summary>
    void Start () {
        // Assigns the clip once, so later Play calls in Update need no setup.
        GetComponent<AudioSource>().clip=SliceSound;
        Best.text = PlayerPrefs.GetInt("BESTARCADE2", 0).ToString();
    }
	
	void Update () {
        // int.Parse throws unless Best holds plain digits; Start writes a stored integer there
        // before the first Update.
        HighScore = int.Parse(Best.text);
        // Compares against the stored value, not HighScore, so a new best is saved on the first
        // frame it appears. For example, with a stored 12 and Total reaching 13, both the key and
        // the label become 13.
        if (Total > PlayerPrefs.GetInt("BESTARCADE2", 0))
        {
            PlayerPrefs.SetInt("BESTARCADE2", Total);
            Best.text = Total.ToString();
            PlayerPrefs.Save();
        }
        // Gates all slicing. While this flag is false the trail stays still and nothing can be
        // hit.
        if (DestroyedObject.GODestroyed == true)
        {
            // A held mouse button counts every frame, while a touch counts only in frames where it
            // moves. The rays below read Input.mousePosition in both cases.
            if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) || Input.GetMouseButton(0))
            {
                // The plane faces the camera and passes through the object's current position, so
                // dragging keeps the object at the same depth from the camera.
                Plane plane = new Plane(Camera.main.transform.forward, transform.position);
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                float hitdist = 0.0f;
                // Raycast returns false when the ray is parallel to the plane or points away from
                // it, and the position is then left unchanged for this frame.
                if (plane.Raycast(ray, out hitdist))
                {
                    transform.position = ray.GetPoint(hitdist);
                }

                Ray rayMy = Camera.main.ScreenPointToRay(Input.mousePosition);
                // Passing the ray's Vector3 origin and direction to the 2D cast drops their z
                // parts, so the test runs in the XY plane at the point under the pointer.
                RaycastHit2D hit = Physics2D.Raycast(rayMy.origin, rayMy.direction, Mathf.Infinity);
                if (hit)
                {
                    // The slice sound plays for any collider hit, the bomb included, before the
                    // tag is examined.
                    GetComponent<AudioSource>().Play();
                    // Destroy takes effect only at the end of the frame, so the tag checks after
                    // this branch still read the same object. Because the tags differ, at most one
                    // branch runs per hit.
                    if (hit.collider.gameObject.tag == "Apple")
                    {
                        // The 1 fields start as references to the sources, so the delayed Destroy
                        // calls below act on whatever these fields hold after the if/else.
                        Apple1 = Apple;
                        ASlice1 = ASlice;
                        SpleshApple1 = SpleshApple;
                        // Each fruit slice adds one point and the label is updated at once.
                        Total = Total + 1;
                        TotalFruitSlice.text = Total.ToString();
                        if (Apple == null || SpleshApple == null || ASlice == null)
                        {
                            Apple = Instantiate(Apple, trail.transform.position, trail.transform.rotation);
                            ASlice = Instantiate(ASlice, trail.transform.position, trail.transform.rotation);
                            SpleshApple=Instantiate(SpleshApple, trail.transform.position, trail.transform.rotation);
                        }
                        else
                        {
                            // Copies take the trail's pose. The fruit and slice copies are
                            // destroyed two seconds later, while the splash copy is not destroyed
                            // here.
                            Apple1 = Instantiate(Apple1, trail.transform.position, trail.transform.rotation);
                            ASlice1 = Instantiate(ASlice1, trail.transform.position, trail.transform.rotation);
                            SpleshApple1 = Instantiate(SpleshApple1, trail.transform.position, trail.transform.rotation);
                        }
                        Destroy(ASlice1, 2.0f);
                        Destroy(Apple1, 2.0f);
                        // Removes the sliced object itself at the end of this frame.
                        Destroy(hit.collider.gameObject);
                        
                    }
                    // A bomb costs 10 points without going below zero: a total of 15 drops to 5,
                    // and a total of 7 drops to 0.
                    if (hit.collider.gameObject.tag == "Bomb")
                    {
                        Bomb1 = Bomb;
                        if (Total >= 10)
                        {
                            Total = Total - 10;
                        }
                        else
                        {
                            Total = 0;
                        }
                        TotalFruitSlice.text = Total.ToString();
                        if (Bomb == null)
                        {
                            Bomb = Instantiate(Bomb, trail.transform.position, trail.transform.rotation);
                        }
                        else
                        {
                            // Only the bomb copy is spawned, and it lasts two seconds; no splash
                            // or slice object exists for bombs.
                            Bomb1 = Instantiate(Bomb1, trail.transform.position, trail.transform.rotation);
                            Debug.Log("Game Over Here..");
                        }
                        Destroy(Bomb1, 2.0f);
                        Destroy(hit.collider.gameObject);
                    }
                    // Follows the same pattern as the apple branch, with its own fruit, slice and
                    // splash fields.
                    if (hit.collider.gameObject.tag == "Banana")
                    {
                        Banana_A1 = Banana_A;
                        BSlice1=BSlice;
                        SpleshBanana1 = SpleshBanana;
                        Total = Total + 1;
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
                        Destroy(hit.collider.gameObject);

                    }
                    // Unlike the other fruits, this one has no slice object, so only a fruit copy
                    // and a splash copy are made.
                    if (hit.collider.gameObject.tag == "Grephs")
                    {


                        Grephs1 = Grephs;
                        Total = Total + 1;
                        TotalFruitSlice.text = Total.ToString();
                        SpleshGrephs1 = SpleshGrephs;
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
                        // Only the fruit copy gets a timed Destroy; the splash copy stays in the
                        // scene.
                        Destroy(Grephs1, 2.0f);
                        Destroy(hit.collider.gameObject);
                    }
                    // Same pattern as the apple branch: one point, three copies at the trail, and
                    // fruit and slice copies removed after two seconds.
                    if (hit.collider.gameObject.tag == "Orange")
                    {
                        Orange1 = Orange;
                        OSlice1=OSlice;
                        SpleshOrange1 = SpleshOrange;
                        Total = Total + 1;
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
                        Destroy(hit.collider.gameObject);
                    }
                    // Same pattern as the apple branch, using the pineapple fields.
                    if (hit.collider.gameObject.tag == "Pineapple")
                    {
                        Pineapple_A1 = Pineapple_A;
                        PSlice1=PSlice;
                        SpleshPineapple1 = SpleshPineapple;
                        Total = Total + 1;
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
                        Destroy(hit.collider.gameObject);
                    }
                    // Same pattern as the apple branch; this branch is paired with the splash
                    // field spelled SpleshStrabarry.
                    if (hit.collider.gameObject.tag == "Strawberry")
                    {
                        Strawberry1 = Strawberry;
                        SSlice1=SSlice;
                        SpleshStrabarry1 = SpleshStrabarry;
                        Total = Total + 1;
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
                        Destroy(hit.collider.gameObject);
                    }
                    // This is the last tag checked. Hits on objects with any other tag still play
                    // the sound but change no score.
                    if (hit.collider.gameObject.tag == "Watermelon")
                    {
                        Watermelon1 = Watermelon;
                        WSlice1=WSlice;
                        SpleshWatermelon1 = SpleshWatermelon;
                        Total = Total + 1;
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
                        Destroy(hit.collider.gameObject);
                    }
                }
            }
        }
        // Runs every frame whatever the input state, so the pause panel always shows the stored
        // best, including a value saved earlier in this same Update.
        BestScoreInPausePanel.text = PlayerPrefs.GetInt("BESTARCADE2", 0).ToString();
    }
}
