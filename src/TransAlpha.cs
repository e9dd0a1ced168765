/*
 * While the static GAMEOVER flag is true, each frame deactivates at most one active object for
 * each listed tag. Because FindWithTag returns only active objects, the next frame finds another
 * one, so tagged fruits, bombs and Frezz objects disappear over successive frames rather than all
 * at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransAlpha : MonoBehaviour
{
    /// <summary>
    /// Static and public, so other scripts can set it by class name; Update reads it every frame.
    /// </summary>
    public static bool GAMEOVER = false;
    void Start()
    {
        
    }

    void Update()
    {
        if(GAMEOVER)
        {
            // Each check searches twice. FindWithTag throws if the tag is not defined in the
            // project, so every tag listed here must exist in the Tag Manager.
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

            if (GameObject.FindWithTag("Frezz") != null)
            {
                GameObject.FindWithTag("Frezz").SetActive(false);
            }


        }
        else
        {
            GAMEOVER = false;
        }
    }
}
