using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/*
 * This function is useful for switch the scene and On/off the sound.
 */

 public class HomeScene : MonoBehaviour
{

    /// <summary>
    /// True means muted, since the handlers that set it true also set AudioListener.volume to 0. It
    /// is static, so it holds across scene loads.
    /// </summary>
    public static bool Sound_ON_OFF;        // On/off the Sound.

    // The scene's MusicUON, kept so that it can be shown again once hidden: GameObject.Find does
    // not see an inactive object.
    public GameObject MusicUON;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Sound_ON_OFF == true)
        {
            // GameObject.Find only returns active objects, so null here also covers a MusicUON
            // that is currently inactive.
            if (GameObject.Find("MusicUON") != null)
            {
                GameObject.Find("MusicUON").SetActive(false);    // Find MusicUON and deactivate the GameObject.
            }
        }
        else 
        {
            if (MusicUON != null)
            {
                MusicUON.SetActive(true);    // Activate MusicUON.
            }
        }
        
    }
   

    // Load next Scene.
    public void HomeSceneFunction() 
    {
        StartCoroutine(DelaySceneLoad());       
    }
    IEnumerator DelaySceneLoad()
    {
        // WaitForSeconds counts scaled time, so this load never happens while Time.timeScale is 0.
        yield return new WaitForSeconds(0.3f);        
        // PlayNowU must exist and be active, otherwise Find returns null and the scene load below
        // never runs.
        GameObject.Find("PlayNowU").SetActive(false);
        SceneManager.LoadScene(1);                            // Next Scene.
    }


    // Sound is On.
    public void SoundUFirstScene()
    {
        Sound_ON_OFF = true;
        StartCoroutine(DelaySoundUFirstScene());
        
    }
    IEnumerator DelaySoundUFirstScene() 
    {
        yield return new WaitForSeconds(0.3f);       
        // AudioListener.volume is global, so the mute carries into every later scene until it is
        // set back to 1.
        AudioListener.volume = 0f;             
    }

    // Sound is Pause.
    public void SoundPFirstScene() 
    {
        Sound_ON_OFF = false;
        StartCoroutine(DelaySoundPFirstScene());       
    }
    IEnumerator DelaySoundPFirstScene() 
    {
        yield return new WaitForSeconds(0.3f);        
        AudioListener.volume = 1f;
        Debug.Log("Sound_ON_OFF : " + Sound_ON_OFF);
    }

    // Music is ON.
    public void MusicUPause()
    {
        Sound_ON_OFF = true;
        StartCoroutine(DelayMusicUPause());      
    }
    IEnumerator DelayMusicUPause()
    {              
        // Unlike the first-scene handlers, the volume changes at once, and the wait only delays
        // the log.
        AudioListener.volume = 0f;
        if (Sound_ON_OFF == true)
        {
            // MusicUON must be active here, or Find returns null and this line throws.
            GameObject.Find("MusicUON").SetActive(false);
        }
        yield return new WaitForSeconds(0.3f);   
        Debug.Log("Sound_ON_OFF : " + Sound_ON_OFF);
    }

    // Music is Pause
    public void MusicPPause()
    {
        Sound_ON_OFF = false;
        StartCoroutine(DelayMusicPPause());
       
    }
    IEnumerator DelayMusicPPause()
    {   
        AudioListener.volume = 1f;
        if (Sound_ON_OFF == false)
        {
            MusicUON.SetActive(true);
        }        
        yield return new WaitForSeconds(0.3f);
        Debug.Log("Sound_ON_OFF : " + Sound_ON_OFF);
    }   
}
