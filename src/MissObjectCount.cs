using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/*
 * This function is useful for Restart the current scene, Go back to Home scene and More this function is useful for Not Active game Object.
 */

 public class MissObjectCount : MonoBehaviour
{

    public GameObject GameOverPanel;         // Panel SetActive.
    public Text TotalInPanel;                // HighScore Show in panel.
    public Text HighScoreText;               // HighScore Show, In This script this is not in use.
    int total;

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
        // The bomb delay is static and is never raised for scores below 50, so it has to be reset
        // explicitly along with the score.
        GenrateBombInClassic.DelyTime = 5;
        StartCoroutine(DelayHome());      
    }
    IEnumerator DelayHome()
    {
        yield return new WaitForSeconds(0.3f);
        // Set only after the wait, so this path still relies on timeScale being above 0 when it is
        // called.
        Time.timeScale = 1;
        GameOverPanel.SetActive(false);
        // LoadScene completes on the next frame, so the resets below still apply before the new
        // scene runs.
        SceneManager.LoadScene(1);               // Next Scene load, go back to home :-)  
        NewScene.MissObjectcounter = 1;
        TouchPosition.Total = 0;                 // Current Score = 0.   
        TouchPosition.FREEZObject = false;
        DestroyedObject.GODestroyed = false;
        TransAlpha.GAMEOVER = false;
        GenrateBombInClassic.DelyTime = 5;
    }


    // Restart Button.
    public void Restart()
    {
        Admanager.Instance.showvideo();
        GenrateBombInClassic.DelyTime = 5;
        StartCoroutine(DelayRestart());
       
    }
    IEnumerator DelayRestart()
    {
        yield return new WaitForSeconds(0.3f);
        // As in DelayHome, the statics reset below are still in place when the loaded scene
        // starts.
        SceneManager.LoadScene(2);               // Named Classic Scene
        Time.timeScale = 1;
        GameOverPanel.SetActive(false);
        NewScene.MissObjectcounter = 1;
        TouchPosition.Total = 0;                 // Current Score = 0.     
        TouchPosition.FREEZObject = false;
        DestroyedObject.GODestroyed = false;
        TransAlpha.GAMEOVER = false;
        GenrateBombInClassic.DelyTime = 5;
    }


    // When player is an game play, the back button is pressed to restart that level.
    public void PauseTORestart()
    {
        Admanager.Instance.showvideo();
        // The pause flag is static, and while it stays true PauseScript keeps destroying tagged
        // objects in the next scene.
        PauseScript.CLassic_To_Pause = false;
        StartCoroutine(DelayPauseTORestart());     
    }
    IEnumerator DelayPauseTORestart()
    {
        // timeScale is restored before the wait, because WaitForSeconds uses scaled time and would
        // never finish while paused.
        Time.timeScale = 1;
        GameOverPanel.SetActive(false);
        NewScene.MissObjectcounter = 1;
        TouchPosition.Total = 0;                 // Current Score = 0.
        TouchPosition.FREEZObject = false;
        DestroyedObject.GODestroyed = false;
        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene(2);               // Named NewScene.       
    }


    // When player is an game play, the back button is pressed to Goto home screen.
    public void PauseTOHome()
    {
        Admanager.Instance.showvideo();
        PauseScript.CLassic_To_Pause = false;
        StartCoroutine(DelayPauseTOHome());     
    }    
    IEnumerator DelayPauseTOHome()
    {
        GameOverPanel.SetActive(false);
        Time.timeScale = 1;
        NewScene.MissObjectcounter = 1;
        TouchPosition.Total = 0;                 // Current Score = 0.
        TouchPosition.FREEZObject = false;            
        DestroyedObject.GODestroyed = false;
        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene(1);               //Home Scene.
    }

    // Exit in pause menu..
    public void Exit()
    {
        Application.Quit();
    }
}
