using UnityEngine;

/// <summary>
/// Adds 85 Diamond once, on its first frame; re-enabling pays nothing, as Start runs once.
/// </summary>
public class Point2 : MonoBehaviour
{
    bool bonus;
    void Start()
    {
        bonus = true;

    }
    void Update()
    {

        if (bonus)
        {
          
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 85);
            bonus = false;
        }
    }
}
