/*
 * Slides this object along its local −y at 0.5 × speed units per second, frame-rate independent.
 */
using UnityEngine;

public class ObjectFaller : MonoBehaviour
{
    public float speed = 1.0f;
    void Start()
    {
        
    }

    
    void Update()
    {
        transform.Translate(new Vector3(0, -0.5f,0) * speed * Time.deltaTime);
    }
}
