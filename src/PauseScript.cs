using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * This function is useful for GmaePause and Destroy the all GameObjects and go back to Home.
 */

public class PauseScript : MonoBehaviour
{

    public static bool CLassic_To_Pause = false;
   
    public GameObject PausePanel;     // Panel SetActive when is pause in the game play.
    
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Update keeps running at timeScale 0, so clearing continues while paused.
        // FindGameObjectWithTag returns one object, so several objects sharing a tag are removed
        // one per frame. Every tag listed must exist in the Tag Manager, or the lookup throws.
        if (CLassic_To_Pause == true)
        {
            Destroy(GameObject.FindGameObjectWithTag("Apple"));
            Destroy(GameObject.FindGameObjectWithTag("Banana"));
            Destroy(GameObject.FindGameObjectWithTag("Bomb"));
            Destroy(GameObject.FindGameObjectWithTag("Grephs"));
            Destroy(GameObject.FindGameObjectWithTag("Orange"));
            Destroy(GameObject.FindGameObjectWithTag("Strawberry"));
            Destroy(GameObject.FindGameObjectWithTag("Watermelon"));
            Destroy(GameObject.FindGameObjectWithTag("Pineapple"));
            Destroy(GameObject.FindGameObjectWithTag("G1"));
        }
        else
        {
            CLassic_To_Pause = false;
        }
    }      
    
    // Is yes then hide the panel and quit the application.
    public void ExitYes()
    {
        StartCoroutine(DelayExitYes());
    }
    IEnumerator DelayExitYes()
    {       
        yield return new WaitForSeconds(0.3f);
        // OkU must be active at this point, or Find returns null and Quit is never reached.
        GameObject.Find("OkU").SetActive(false);        
        PausePanel.SetActive(false);        
        // Application.Quit is ignored in the editor, so this only closes a built player.
        Application.Quit();
    }

    // Is No Then Panel SetActive False.
    public void ExitNo()
    {
        StartCoroutine(DelayExitNo());       
    }
    IEnumerator DelayExitNo()
    {       
        yield return new WaitForSeconds(0.3f);       
        PausePanel.SetActive(false);      
    }
    
    // Is Yes Then Pause panel setActive True.
    public void ExitFromHome() 
    {
        StartCoroutine(DelayExitFromHome());    
    }
    IEnumerator DelayExitFromHome() 
    {
        yield return new WaitForSeconds(0.3f);  
        PausePanel.SetActive(true);  
    }
  
    // Pause game play.
    public void PauseGame()
    {
        // The touch object is parked at z -10 while paused and returned to z -2 on resume, so both
        // positions must change together.
        GameObject.FindGameObjectWithTag("TouchObject").transform.position = new Vector3(0, 0, -10);
        CLassic_To_Pause = true;
        StartCoroutine(DelayPauseGame());    
    }
    IEnumerator DelayPauseGame()
    {         
        // The wait comes before timeScale is set to 0, since WaitForSeconds would never finish
        // once time is stopped.
        yield return new WaitForSeconds(0.3f);      
        PausePanel.SetActive(true);
        Time.timeScale = 0;
    }


    // Is No then Panel SetActive False and Active all GameObject. 
    public void PauseToResumeGame()
    {
        CLassic_To_Pause = false;
        StartCoroutine(DelayPauseToResumeGame());      
    }
    IEnumerator DelayPauseToResumeGame()
    {
        GameObject.FindGameObjectWithTag("TouchObject").transform.position = new Vector3(0, 0, -2);
        // Time is restarted before the wait, because a scaled wait cannot elapse while timeScale
        // is 0.
        Time.timeScale = 1;         
        yield return new WaitForSeconds(0.3f);      
        PausePanel.SetActive(false);
    }

    // Is Yes Then Pause panel setActive True.
    public void PauseClassicGame()
    {
        GameObject.FindGameObjectWithTag("TouchObject").transform.position = new Vector3(0, 0, -10);
        CLassic_To_Pause = true;
        StartCoroutine(DelayPauseClassicGame());        
    }
    IEnumerator DelayPauseClassicGame()
    {             
        yield return new WaitForSeconds(0.3f);    
        PausePanel.SetActive(true);
        Time.timeScale = 0;     
    }
}
