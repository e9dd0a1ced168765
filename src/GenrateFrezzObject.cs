using System;
using UnityEngine;

/*
 * This function is useful for Generata Genrate Freeze GameObject.
 */

public class GenrateFrezzObject : MonoBehaviour {

    public GameObject[] GenratedFruit;  // Genrated GameObject. 
    float DelyTime;
    private float timer;             // delyay time

    // Use this for initialization
    void Start()
    {
        // Drawn once in Start, so this spawner keeps one fixed gap of 17 to 20 seconds.
        DelyTime = UnityEngine.Random.Range(17f, 20f);
        timer = DelyTime;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;       // timer = timer - Time.deltaTime.

        if (timer <= 0)
        {
            Vector3 position = new Vector3(UnityEngine.Random.Range(-8f, 8f), UnityEngine.Random.Range(-7f, -7f), transform.position.z);
            // The integer Range excludes its upper bound, giving 0 to 5, so GenratedFruit must
            // hold at least six prefabs.
            int I = UnityEngine.Random.Range(0, 6);     // Random function.
            Instantiate(GenratedFruit[I], position, transform.rotation);
            timer = DelyTime;
        }
    }
}
