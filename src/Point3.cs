using UnityEngine;

/// <summary>
/// Adds 110 Diamond once, on its first frame; re-enabling pays nothing, as Start runs once.
/// </summary>
public class Point3 : MonoBehaviour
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
           
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 110);
            bonus = false;
        }
    }
}
