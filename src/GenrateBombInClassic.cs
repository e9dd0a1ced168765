/*
 * Spawns GenratedFruit on a countdown whose interval shrinks as TouchPosition.Total grows. Each
 * frame, Update maps the score onto the static DelyTime and, once the timer runs out, instantiates
 * the object and restarts the timer from DelyTime. Because DelyTime is static, every instance
 * shares it and it outlives scene loads, so MissObjectCount sets it back to 5 on restart or going
 * home.
 */
using System;
using UnityEngine;

/*
 * This function is useful for Generate gameObject in Classic Mode.
 */

public class GenrateBombInClassic : MonoBehaviour {

    public GameObject GenratedFruit;  // Genrated GameObject. 
    /// <summary>
    /// Starts at 5 seconds; a score below 50 matches no band, so this value stays in force.
    /// </summary>
    public static float DelyTime = 5;
    private float timer;             

    // Use this for initialization
    void Start()
    {
        timer = DelyTime;
      
     }
    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;


        // Bands are checked in rising order; for example, a Total of 130 sets 2 seconds, and above
        // 9999 the last value, 0.5, is kept.
        if (TouchPosition.Total >= 50 && TouchPosition.Total <= 75)
        {
            DelyTime = 4;
            Debug.Log("Delay time4sec : " + DelyTime);
        }
        else if (TouchPosition.Total >= 76 && TouchPosition.Total <= 100)
        {
            DelyTime = 3;
            Debug.Log("Delay time3sec : " + DelyTime);
        }

        if (TouchPosition.Total >= 101 && TouchPosition.Total <= 125)
        {
            DelyTime = 2.5f;
            Debug.Log("Delay time2.5sec : " + DelyTime);
        }
        if (TouchPosition.Total >= 126 && TouchPosition.Total <= 150)
        {
            DelyTime = 2;
            Debug.Log("Delay time2sec : " + DelyTime);
        }
        if (TouchPosition.Total >= 151 && TouchPosition.Total <= 175)
        {
            DelyTime = 1.5f;
            Debug.Log("Delay time1.5sec : " + DelyTime);
        }
        if (TouchPosition.Total >= 176 && TouchPosition.Total <= 275)
        {
            DelyTime = 1;
            Debug.Log("Delay time1sec : " + DelyTime);
        }
        if (TouchPosition.Total >= 276 && TouchPosition.Total <= 375)
        {
            DelyTime = 0.7f;
            Debug.Log("Delay time0.7sec : " + DelyTime);
        }
        if (TouchPosition.Total >= 376 && TouchPosition.Total <= 9999)
        {
            DelyTime = 0.5f;
            Debug.Log("Delay time0.5sec : " + DelyTime);
        }

        if (timer <= 0)
        {
            Vector3 position = new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-7f, -7f), transform.position.z);
            Instantiate(GenratedFruit, position, transform.rotation);
            // A new DelyTime only takes effect here, so a shorter interval waits for the countdown
            // already running.
            timer = DelyTime;
        }
    }
}
