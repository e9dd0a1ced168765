/*
 * Menu and level-select button handlers that call Admanager.Instance.showvideo, then use a
 * coroutine to wait 0.3 seconds before loading a scene by build index and resetting shared static
 * counters or flags. The same component also handles 2D triggers: objects with fruit-like tags
 * destroy themselves on any contact. An object tagged "Empty" destroys whatever enters it and
 * counts non-Bomb entries as misses in a static counter.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewScene : MonoBehaviour {
    /// <summary>
    /// Static, so it keeps its value across scene loads. It starts at 1, is reset to 1 when the
    /// Classic scene loads, and rises by one for each non-Bomb collider caught by the "Empty"
    /// object.
    /// </summary>
    public static int MissObjectcounter = 1;

    void Start () {
    }
    
    void Update () {
    }
   
    public void LevelClassic()
    {
        Admanager.Instance.showvideo();
        StartCoroutine(DelayLevelClassic());
    }
    IEnumerator DelayLevelClassic()
    {
        // WaitForSeconds uses scaled game time.
        yield return new WaitForSeconds(0.3f);
        SceneManager.LoadScene(2);
        MissObjectcounter = 1;
        // LoadScene finishes later in the frame, so this object in the current scene can still be
        // found here.
        GameObject.Find("ClassicU").SetActive(false);
    }
    
    public void LevelArcade()
    {
        Admanager.Instance.showvideo();
        StartCoroutine(DelayLevelArcade());
    }
    IEnumerator DelayLevelArcade()
    {
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("ArcadeU").SetActive(false);
        SceneManager.LoadScene(3);
    }

    public void ExitFunction()
    {
        Debug.Log("next scene Called");
        Application.Quit();
        TouchPosition.Total = 0;
    }

    public void ExitClassic()
    {
        Debug.Log("next scene Called");
        Application.Quit();
        TouchPosition.Total = 0;
    }

    public void CallArcadeLevel1()
    {
        Admanager.Instance.showvideo();
        StartCoroutine(DelayCallArcadeLevel1());
    }
    IEnumerator DelayCallArcadeLevel1()
    {
        yield return new WaitForSeconds(0.3f);
        // The flag is cleared before the level loads, so it starts false.
        DestroyedObject.GODestroyed = false;
        SceneManager.LoadScene(4);
    }

    public void CallArcadeLevel2()
    {
        Admanager.Instance.showvideo();
        StartCoroutine(DelayCallArcadeLevel2());
    }
    IEnumerator DelayCallArcadeLevel2()
    {
        yield return new WaitForSeconds(0.3f);
        DestroyedObject.GODestroyed = false;
        SceneManager.LoadScene(5);
    }

    public void PauseGame()
    {
        Debug.Log("Game Pause");
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Each matching tag destroys this object, whatever collider entered.
        if (gameObject.tag == "Banana")
        {
            Destroy(gameObject);
        }
        if (gameObject.tag == "Lemon")
        {
            Destroy(gameObject);
        }
        if (gameObject.tag == "Pear")
        {
            Destroy(gameObject);
        }
        if (gameObject.tag == "Pineapple")
        {
            Destroy(gameObject);
        }
        if (gameObject.tag == "Watermelon")
        {
            Destroy(gameObject);
        }
        if (gameObject.tag == "G1")
        {
           Destroy(gameObject);
        }
        if (gameObject.tag == "G2")
        {
           Destroy(gameObject);
        }
        // Bomb and non-Bomb colliders are both destroyed; only non-Bomb ones count as a miss, so
        // one fruit turns a counter of 1 into 2.
        if(gameObject.tag=="Empty") 
	   { 
		if(col.gameObject.tag == "Bomb") 
		{ 
			Destroy(col.gameObject); 
		}
		else
		{
			Destroy(col.gameObject); 
			 MissObjectcounter ++; 
		}
	   }

    }
}
