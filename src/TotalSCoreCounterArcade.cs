/*
 * Sums a running score when the scene starts: it parses the number in TotalScore (int.Parse throws
 * on non-numeric text), adds four static level totals and shows the result.
 */
using UnityEngine;
using UnityEngine.UI;
public class TotalSCoreCounterArcade : MonoBehaviour
{
    public Text TotalScore;
    public static int total_score;
    

    void Start()
    {
        total_score = int.Parse(TotalScore.text);
        total_score = TouchPosition.Total+total_score+ TouchPosition1.Total+ TouchArcadeLevel1.Total+ TouchArcadeLevel2.Total;
        TotalScore.text = total_score.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }
   
}
