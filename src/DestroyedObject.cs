using UnityEngine;

/*
 * This function is useful for destroying the panel after a short delay and marking it as destroyed.
 */

public class DestroyedObject : MonoBehaviour {


    public GameObject FPanel;
    public static bool GODestroyed = false;

    float time;
    // Use this for initialization
    void Start()
    {
        // The panel stays for 2.5 seconds of scaled time, so the countdown does not advance while
        // Time.timeScale is 0.
        time = 2.5f;
    }

    // Update is called once per frame
    void Update()
    {
        // Once time reaches zero it stays there, so the else branch repeats every frame after
        // that.
        if (time > 0.0f)
        {
            time -= Time.deltaTime;
        }
        else 
        {
            Destroy(FPanel);
            GODestroyed = true;
        }             
    }
}
