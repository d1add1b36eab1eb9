using UnityEngine;

/// <summary>
/// Adds 85 Diamond once on its first frame each time it is enabled.
/// </summary>
public class Point1 : MonoBehaviour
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
          
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 85);
            Diamond = false;
        }
    }

}
