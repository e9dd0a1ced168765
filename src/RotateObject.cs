using System;
using System.Linq;
using UnityEngine;

/*
 * This function is useful for rotating the GameObject in a random direction.
 */

public class RotateObject : MonoBehaviour {

    int direction;
    // Use this for initialization
    void Start()
    {
        // The integer Range excludes 2, so direction is only 0 or 1, which fixes the spin for the
        // object's whole life.
        direction = UnityEngine.Random.Range(0,2);           // Random Number from 0 to 1.
    }


    // Update is called once per frame
    void Update()
    {
        if (direction == 0) 
        {
            // At 100 degrees per second in scaled time, so rotation stops while the game is
            // paused.
            transform.Rotate(Vector3.forward * 100 * Time.deltaTime); 
        }
        if (direction == 1) 
        {
            transform.Rotate(Vector3.back * 100 * Time.deltaTime); 
        }
    }
}
