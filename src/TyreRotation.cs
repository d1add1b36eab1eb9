using UnityEngine;

/// <summary>
/// Turns a traffic car's wheel about its local X axis, independent of frame rate.
/// </summary>
public class TyreRotation : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(500 * Time.deltaTime, 0.0f, 0.0f);
    }
}
