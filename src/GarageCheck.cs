/*
 * Shows or hides the garage panel and garage object from the "Garage" preference, where 1 shows
 * both and any other value hides both. The static Check_Garage flag is raised at Start and by
 * other menu scripts, and it is cleared after one pass so the preference is read once per request.
 */
using UnityEngine;

public class GarageCheck : MonoBehaviour
{
    public GameObject GaragePannel;
    public GameObject Garage;
    public static bool Check_Garage;
    // Use this for initialization
    void Start()
    {
        Check_Garage = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Check_Garage == true)
        {
            if (PlayerPrefs.GetInt("Garage") == 1)
            {
                GaragePannel.SetActive(true);
                Garage.SetActive(true);
                Check_Garage = false;
            }
            else
            {
                GaragePannel.SetActive(false);
                Garage.SetActive(false);
                Check_Garage = false;
            }

        }
    }
}
