using UnityEngine;

/*
 * This function is useful for move the GameObject and calculate gameObject speed.
 */

public class MoveGameObject : MonoBehaviour {

    /// <summary>
    /// Static and shared by every moving object, so one change affects all of them.
    /// </summary>
    public static float speed = 2f;             //  Control the GameObject speed.

    float time;
    // Use this for initialization
    void Start()
    {
        // Each object has its own 5 second freeze allowance, and it only runs down while the
        // shared freeze flag is set.
        time = 5;
    }

    // Update is called once per frame
    void Update()
    {
        // Frozen objects rise at 0.5 instead of 2.5 times speed, so with speed 2 that is 1 unit
        // per second instead of 5.
        if (TouchPosition.FREEZObject == true)
        {
            if (time > 0.0f)
            {
                time -= Time.deltaTime;
                transform.Translate(new Vector3(0, 0.5f, 0) * speed * Time.deltaTime); // GameObject Speed control.
            }
            else
            {
                // The first object to use up its allowance clears the shared flag, which ends the
                // freeze for every object.
                TouchPosition.FREEZObject = false;
                transform.Translate(new Vector3(0, 2.5f, 0) * speed * Time.deltaTime); // GameObject Speed control.
            }     
        }
        else 
        {
            transform.Translate(new Vector3(0, 2.5f, 0) * speed * Time.deltaTime); // GameObject Speed control.
        }
                
    }      
}
