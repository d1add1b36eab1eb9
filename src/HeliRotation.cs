/*
 * Spins the object about its local Z axis at 500 degrees per second in the negative direction,
 * scaled by frame time.
 */
using UnityEngine;

public class HeliRotation : MonoBehaviour
{
    
    // Use this for initialization
     void Start()
    {
        

    }
    void Update()
    {

        transform.Rotate(0.0f, 0.0f, -500 * Time.deltaTime);
    
    }
  
}
