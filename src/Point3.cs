using UnityEngine;

/// <summary>
/// Adds 110 Diamond once on its first frame each time it is enabled.
/// </summary>
public class Point3 : MonoBehaviour
{
    bool Diamond;
    void Start()
    {
        Diamond = true;

    }
    void Update()
    {

        if (Diamond)
        {
           
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 110);
            Diamond = false;
        }
    }
}
