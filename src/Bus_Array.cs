/*
 * Each frame shows exactly one of five Bus_DummyArmy objects, picked by the first of the
 * PlayerPrefs keys Car1 to Car5 that holds 1, and hides the rest.
 */
using UnityEngine;

public class Bus_Array : MonoBehaviour
{
    /// <summary>
    /// Must hold at least five elements; index 0 pairs with Car1 and index 4 with Car5.
    /// </summary>
    public GameObject[] Bus_DummyArmy;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Checks run in order, so if Car1 and Car3 are both 1, index 0 wins; missing keys read as
        // 0, and if no key is 1 the objects keep their current states.
        if (PlayerPrefs.GetInt("Car1") == 1)
        {
            Bus_DummyArmy[0].SetActive(true);
            Bus_DummyArmy[1].SetActive(false);
            Bus_DummyArmy[2].SetActive(false);
            Bus_DummyArmy[3].SetActive(false);
            Bus_DummyArmy[4].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car2") == 1)
        {
            Bus_DummyArmy[0].SetActive(false);
            Bus_DummyArmy[1].SetActive(true);
            Bus_DummyArmy[2].SetActive(false);
            Bus_DummyArmy[3].SetActive(false);
            Bus_DummyArmy[4].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car3") == 1)
        {
            Bus_DummyArmy[0].SetActive(false);
            Bus_DummyArmy[1].SetActive(false);
            Bus_DummyArmy[2].SetActive(true);
            Bus_DummyArmy[3].SetActive(false);
            Bus_DummyArmy[4].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car4") == 1)
        {
            Bus_DummyArmy[0].SetActive(false);
            Bus_DummyArmy[1].SetActive(false);
            Bus_DummyArmy[2].SetActive(false);
            Bus_DummyArmy[3].SetActive(true);
            Bus_DummyArmy[4].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Car5") == 1)
        {
            Bus_DummyArmy[0].SetActive(false);
            Bus_DummyArmy[1].SetActive(false);
            Bus_DummyArmy[2].SetActive(false);
            Bus_DummyArmy[3].SetActive(false);
            Bus_DummyArmy[4].SetActive(true);
        }
    }
}
