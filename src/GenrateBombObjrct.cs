using System;
using UnityEngine;

/*
 * This function is useful for Generata the GameObject.
 */

public class GenrateBombObjrct : MonoBehaviour {

    public GameObject GenratedFruit;  // Genrated GameObject. 
    float DelyTime;
    private float timer;             // delyay time

    // Use this for initialization
    void Start()
    {
        // The delay is drawn once per spawner, so every spawn from this instance uses the same gap
        // of 4 to 7 seconds.
        DelyTime = UnityEngine.Random.Range(4f, 7.0f);
        timer = DelyTime;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;        // timer = timer - Time.deltaTime.

        if (timer <= 0)
        {
            // Both y bounds are -7, so only x varies.
            Vector3 position = new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-7f, -7f), transform.position.z);
            Instantiate(GenratedFruit, position, transform.rotation);
            timer = DelyTime;
        }       
    }
}
