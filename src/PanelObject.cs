using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * This function is useful for Restart the current scene, and Go back to Home scene.
 */

public class PanelObject : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        }

    // Update is called once per frame
    void Update()
    {
                
    }
    
     // Home button.
     public void Home()
    {
        Admanager.Instance.showvideo();
        // Clears the static pause flag so PauseScript stops destroying tagged objects after the
        // load.
        PauseScript.CLassic_To_Pause = false;
        StartCoroutine(Delay_Home());     
    }
    IEnumerator Delay_Home()
    {
        // timeScale is restored before the wait, because WaitForSeconds uses scaled time and would
        // never end while paused.
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.3f);
        // LoadScene finishes on the next frame, so these static resets still land before the new
        // scene starts.
        SceneManager.LoadScene(1);               // Named Home.   
        TouchPosition1.Total = 0;                // Current Score = 0.     
        // GODestroyed is static and stays true after the panel is destroyed, so it must be cleared
        // before a level is replayed.
        DestroyedObject.GODestroyed = false;
        TotalSCoreCounterArcade.total_score = 0;
        TouchPosition.Total = 0;
        TouchPosition1.Total = 0;
        TouchArcadeLevel1.Total = 0;
        TouchArcadeLevel2.Total = 0;
    }

    // Restart the Arcade Scene
    public void Restart()
    {
        Admanager.Instance.showvideo();
        PauseScript.CLassic_To_Pause = false;
        StartCoroutine(Delay_Restart());        
    }
    IEnumerator Delay_Restart()
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.3f);
        // Each restart handler clears only the score of the level it reloads, by build index 3, 4
        // or 5.
        SceneManager.LoadScene(3);               // Named ArcadeLevel..
        TouchPosition1.Total = 0;                // Current Score = 0. 
        DestroyedObject.GODestroyed = false;
    }

    // Restart the Arcade Scene
    public void RestartAL1()
    {
        Admanager.Instance.showvideo();
        PauseScript.CLassic_To_Pause = false;
        StartCoroutine(Delay_RestartAL1());
    }
    IEnumerator Delay_RestartAL1()
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene(4);               // Named ArcadeLevel Scene. 
        TouchArcadeLevel1.Total = 0;             // Current Score = 0.   
        DestroyedObject.GODestroyed = false;
    }

    // Restart the Arcade Scene
    public void RestartAL2()
    {
        Admanager.Instance.showvideo();
        PauseScript.CLassic_To_Pause = false;
        StartCoroutine(Delay_RestartAL2());
    }
    IEnumerator Delay_RestartAL2()
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene(5);               // Named ArcadeLevel Scene.  
        TouchArcadeLevel2.Total = 0;             // Current Score = 0.  
        DestroyedObject.GODestroyed = false;
    }

}
