/*
 * Runs a level countdown and ends the round when it expires in one of three arcade scenes. Start
 * caches the active scene and hides both result texts. Update does nothing until the static flag
 * DestroyedObject.GODestroyed is true; after that it subtracts frame time from TimeLeft and writes
 * an mm:ss readout, reddening and pulsing it in the last ten seconds. Once TimeLeft drops below
 * zero, the block for the cached scene name shows the time-out panel and locks the pause buttons.
 * It then compares that scene's static score with its pass mark, fills in the grand total from
 * TotalSCoreCounterArcade.total_score, and removes or deactivates tagged objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Unity calls Start once and then Update every frame; all timer state lives in these fields.
/// </summary>
public class TimeCounter : MonoBehaviour
{
    //Time
    public float TimeLeft;
    /// <summary>
    /// Update changes this readout's text, colour and scale.
    /// </summary>
    public Text Timetext;
    public static bool GOVER = false;
    public Text TotalTextInPanel;
    public Text HighScoreTextInPanel;
    public Button NextLevelbtn;
    public Text GrandTotal;//TotalScore of all the levels
    public GameObject GameOverText;
    public GameObject LevelComplateText;
    public GameObject TimeOutPanel;
    /// <summary>
    /// Active scene cached in Start; its name picks which time-out block runs.
    /// </summary>
    private Scene s;
    public Button PauseBTNU;
    public Button PauseBTNP;

    void Start()
    {
        // Must run before Update reads s.name; Unity calls Start before the first Update.
        s = SceneManager.GetActiveScene();
        // Both result texts start hidden, so only the one chosen at time-out becomes visible.
        GameOverText.GetComponent<Text>().enabled = false;
        LevelComplateText.GetComponent<Text>().enabled = false;
    }
    void Update()
    {
        // Until this static flag is set elsewhere, the timer is frozen and no time-out check runs.
        if(DestroyedObject.GODestroyed)
        {
            TimeLeft -= Time.deltaTime;
             // The cast truncates before the division and remainder, e.g. TimeLeft 65.7 becomes
             // 65, giving minutes 1 and seconds 5, shown as "01:05" by the branch below.
             int minutes = (int)TimeLeft / 60; 
             int seconds =(int) TimeLeft % 60;
            // Single-digit seconds need a padded zero; the minutes always get a literal "0"
            // prefix.
            if (seconds < 10)
            {
                Timetext.text = "0" + minutes + ":0" + seconds;
                // Red is applied only under ten seconds and is never reset in this class.
                if (minutes == 0)
                {
                    //text to change to red
                    Timetext.color = Color.red;
                }
                
                // In the last ten seconds the scale alternates each whole second: even seconds at
                // full size, odd seconds at 0.9, e.g. 8 gives 1 and 7 gives 0.9.
                if((seconds%2 == 0)&& (minutes==0))
                {
                    Timetext.transform.localScale = new Vector3(1f, 1f, 1f);
                }
                else if((seconds%2 != 0)&& (minutes==0))
                {
                    Timetext.transform.localScale = new Vector3(.9f, .9f, .9f);
                }
            }
            else
            {
                // e.g. TimeLeft 42.3 gives "00:42".
                Timetext.text = "0" + minutes + ":" + seconds;
            }
            //Stating Checking all conditions here
            if ((s.name == "ArcadeScene") && (TimeLeft < 0))
            {
                // Overwrites the readout built above, because a negative TimeLeft makes the cast
                // and remainder give values such as seconds -1.
                Timetext.text = "00:00";
                // FindGameObjectWithTag returns a single object, so each call destroys only one
                // tagged object.
                GameObject.Destroy(GameObject.FindGameObjectWithTag("Particle2"));
                TimeOutPanel.SetActive(true);
                GameObject.Destroy(GameObject.FindGameObjectWithTag("TouchObject"));
                // This scene's scores come from TouchPosition1's static Total and HighScore.
                TotalTextInPanel.text = TouchPosition1.Total.ToString();
                HighScoreTextInPanel.text = TouchPosition1.HighScore.ToString();
                GameObject.Destroy(GameObject.FindGameObjectWithTag("Frezz"));
                PauseBTNU.interactable = false;
                PauseBTNP.interactable = false;
                //CHECK CONDITION
                if (TouchPosition1.Total >= 30)
                {
                    // Each branch enables exactly one of the two result texts.
                    LevelComplateText.GetComponent<Text>().enabled = true;
                    GameOverText.GetComponent<Text>().enabled = false;
                    // The next-level button is usable only on a pass.
                    NextLevelbtn.interactable = true;
                    // A pass adds the level score to the static running total, e.g. total_score
                    // 120 plus Total 35 shows 155.
                    int Calculate = (TotalSCoreCounterArcade.total_score + TouchPosition1.Total);
                    GrandTotal.text = Calculate.ToString();
                    Debug.Log("Grand Total is : " +Calculate);
                }
                else
                {
                    LevelComplateText.GetComponent<Text>().enabled = false;
                    GameOverText.GetComponent<Text>().enabled = true;
                    NextLevelbtn.interactable = false;
                    // On failure the level score is left out, and only the earlier running total
                    // is shown.
                    int Calculate = (TotalSCoreCounterArcade.total_score);
                    GrandTotal.text = Calculate.ToString();
                    Debug.Log("Grand Total is : " + Calculate);
                }
                Debug.Log("Gane Over And make all fruit hide here..Arcade......");
                // FindWithTag returns at most one active object, so only that one object per tag
                // is deactivated; the null check skips tags with no active object.
                if (GameObject.FindWithTag("Apple") != null)
                {
                    GameObject.FindWithTag("Apple").SetActive(false);
                }
                if (GameObject.FindWithTag("Banana") != null)
                {
                    GameObject.FindWithTag("Banana").SetActive(false);
                }
                if (GameObject.FindWithTag("Bomb") != null)
                {
                    GameObject.FindWithTag("Bomb").SetActive(false);
                }
                if (GameObject.FindWithTag("Grephs") != null)
                {
                    GameObject.FindWithTag("Grephs").SetActive(false);
                }
                if (GameObject.FindWithTag("Orange") != null)
                {
                    GameObject.FindWithTag("Orange").SetActive(false);
                }
                if (GameObject.FindWithTag("Pineapple") != null)
                {
                    GameObject.FindWithTag("Pineapple").SetActive(false);
                }
                if (GameObject.FindWithTag("Strawberry") != null)
                {
                    GameObject.FindWithTag("Strawberry").SetActive(false);
                }
                if (GameObject.FindWithTag("Watermelon") != null)
                {
                    GameObject.FindWithTag("Watermelon").SetActive(false);
                }
                if (GameObject.FindWithTag("G1") != null)
                {
                    GameObject.FindWithTag("G1").SetActive(false);
                }
            }
            // Same sequence as the ArcadeScene block, but scores come from TouchArcadeLevel1 and
            // the pass mark is 75.
            if ((s.name == "ArcadeLevel1") && (TimeLeft < 0))
            {
                Timetext.text = "00:00";
                Debug.Log("Finally time over: " + TouchArcadeLevel1.Total);
                GameObject.Destroy(GameObject.FindGameObjectWithTag("Particle2"));
                TimeOutPanel.SetActive(true);
                GameObject.Destroy(GameObject.FindGameObjectWithTag("TouchObject"));
                TotalTextInPanel.text = TouchArcadeLevel1.Total.ToString();
                HighScoreTextInPanel.text = TouchArcadeLevel1.HighScore.ToString();
                GameObject.Destroy(GameObject.FindGameObjectWithTag("Frezz"));
                PauseBTNU.interactable = false;
                PauseBTNP.interactable = false;
                // Total 75 passes; 74 shows game over.
                if(TouchArcadeLevel1.Total>=75)
                {
                    LevelComplateText.GetComponent<Text>().enabled = true;
                    GameOverText.GetComponent<Text>().enabled = false;
                    NextLevelbtn.interactable = true;
                    // e.g. total_score 200 and Total 80 show 280.
                    int Calculate = (TotalSCoreCounterArcade.total_score + TouchArcadeLevel1.Total);
                    GrandTotal.text = Calculate.ToString();
                    Debug.Log("Grand Total is : " +Calculate);
                }
                else
                {
                    LevelComplateText.GetComponent<Text>().enabled = false;
                    GameOverText.GetComponent<Text>().enabled = true;
                    NextLevelbtn.interactable = false;
                    int Calculate = (TotalSCoreCounterArcade.total_score);
                    GrandTotal.text = Calculate.ToString();
                    Debug.Log("Grand Total is : " +Calculate);
                }
                Debug.Log("Gane Over And make all fruit hide here..Arcade..Level..1.....");
                // As above, at most one active object per listed tag is deactivated.
                if (GameObject.FindWithTag("Apple") != null)
                {
                    GameObject.FindWithTag("Apple").SetActive(false);
                }
                if (GameObject.FindWithTag("Banana") != null)
                {
                    GameObject.FindWithTag("Banana").SetActive(false);
                }
                if (GameObject.FindWithTag("Bomb") != null)
                {
                    GameObject.FindWithTag("Bomb").SetActive(false);
                }
                if (GameObject.FindWithTag("Grephs") != null)
                {
                    GameObject.FindWithTag("Grephs").SetActive(false);
                }
                if (GameObject.FindWithTag("Orange") != null)
                {
                    GameObject.FindWithTag("Orange").SetActive(false);
                }
                if (GameObject.FindWithTag("Pineapple") != null)
                {
                    GameObject.FindWithTag("Pineapple").SetActive(false);
                }
                if (GameObject.FindWithTag("Strawberry") != null)
                {
                    GameObject.FindWithTag("Strawberry").SetActive(false);
                }
                if (GameObject.FindWithTag("Watermelon") != null)
                {
                    GameObject.FindWithTag("Watermelon").SetActive(false);
                }
                if (GameObject.FindWithTag("G1") != null)
                {
                    GameObject.FindWithTag("G1").SetActive(false);
                }
            }    
            // Same sequence again for ArcadeLevel2, reading TouchArcadeLevel2 with a pass mark of
            // 25.
            if ((s.name == "ArcadeLevel2") && (TimeLeft < 0))
            {
                Timetext.text = "00:00";
                Debug.Log("Finally time over: " + TouchArcadeLevel2.Total);
                GameObject.Destroy(GameObject.FindGameObjectWithTag("Particle2"));
                TimeOutPanel.SetActive(true);
                GameObject.Destroy(GameObject.FindGameObjectWithTag("TouchObject"));
                TotalTextInPanel.text = TouchArcadeLevel2.Total.ToString();
                HighScoreTextInPanel.text = TouchArcadeLevel2.HighScore.ToString();
                GameObject.Destroy(GameObject.FindGameObjectWithTag("Frezz"));
                PauseBTNU.interactable = false;
                PauseBTNP.interactable = false;
                // Total 25 passes, 24 fails.
                if(TouchArcadeLevel2.Total>=25)
                {
                    LevelComplateText.GetComponent<Text>().enabled = true;
                    GameOverText.GetComponent<Text>().enabled = false;
                    NextLevelbtn.interactable = true;
                    int Calculate = (TotalSCoreCounterArcade.total_score + TouchArcadeLevel2.Total);
                    GrandTotal.text = Calculate.ToString();
                    Debug.Log("Grand Total is : " +Calculate);
                }
                else
                {
                    LevelComplateText.GetComponent<Text>().enabled = false;
                    GameOverText.GetComponent<Text>().enabled = true;
                    NextLevelbtn.interactable = false;
                    // A failed level keeps its score out of the grand total.
                    int Calculate = (TotalSCoreCounterArcade.total_score);
                    GrandTotal.text = Calculate.ToString();
                    Debug.Log("Grand Total is : " +Calculate);
                }
                Debug.Log("Gane Over And make all fruit hide here..Arcade..Level..2.....");
                if (GameObject.FindWithTag("Apple") != null)
                {
                    GameObject.FindWithTag("Apple").SetActive(false);
                }
                if (GameObject.FindWithTag("Banana") != null)
                {
                    GameObject.FindWithTag("Banana").SetActive(false);
                }
                if (GameObject.FindWithTag("Bomb") != null)
                {
                    GameObject.FindWithTag("Bomb").SetActive(false);
                }
                if (GameObject.FindWithTag("Grephs") != null)
                {
                    GameObject.FindWithTag("Grephs").SetActive(false);
                }
                if (GameObject.FindWithTag("Orange") != null)
                {
                    GameObject.FindWithTag("Orange").SetActive(false);
                }
                if (GameObject.FindWithTag("Pineapple") != null)
                {
                    GameObject.FindWithTag("Pineapple").SetActive(false);
                }
                if (GameObject.FindWithTag("Strawberry") != null)
                {
                    GameObject.FindWithTag("Strawberry").SetActive(false);
                }
                if (GameObject.FindWithTag("Watermelon") != null)
                {
                    GameObject.FindWithTag("Watermelon").SetActive(false);
                }
                if (GameObject.FindWithTag("G1") != null)
                {
                    GameObject.FindWithTag("G1").SetActive(false);
                }
            } 
            //Ending Checking all conditions here
        }
    }
}
