using System;
using UnityEngine;

/*
 * This function is useful for Generata the GameObject.
 */

public class GenrateGameObject : MonoBehaviour {

    public GameObject GenratedFruit;  // Genrated GameObject. 
    float DelyTime;
    private float timer;             // delyay time

    // Use this for initialization
    void Start()
    {
        // Drawn once per spawner, so its spawn gap stays fixed somewhere between 1.3 and 3
        // seconds.
        DelyTime = UnityEngine.Random.Range(1.3f, 3f);
        timer = DelyTime;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;        // timer = timer - Time.deltaTime.

        if (timer <= 0)
        {
            // Both y bounds are -7, so spawns differ only in x, from -8 to 8.
            Vector3 position = new Vector3(UnityEngine.Random.Range(-8f, 8f), UnityEngine.Random.Range(-7f, -7f), transform.position.z);
            Instantiate(GenratedFruit, position, transform.rotation);
            timer = DelyTime;
        }       
    }
}
