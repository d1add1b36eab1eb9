/*
 * Spins the object about its local Y axis at 800 degrees per second, scaled by frame time so the
 * speed does not depend on frame rate.
 */
using UnityEngine;

public class HeliFanRotation : MonoBehaviour
{
  


    // Use this for initialization
    void Start()
    {


    }
    void Update()
    {

        transform.Rotate(0.0f, 800 * Time.deltaTime, 0.0f);

    }

}
