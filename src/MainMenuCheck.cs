/*
 * Applies the "Main" preference whenever the static Check_MainMenu flag is raised, by Start here
 * or by other menu scripts. A value of 1 hides ControlPannel and shows MainPannel and MainEnv,
 * while any other value hides the latter two and leaves ControlPannel unchanged. The flag is
 * cleared after each pass, so the preference is read once per request.
 */
using UnityEngine;

public class MainMenuCheck : MonoBehaviour
{
    public GameObject ControlPannel;
    public GameObject MainPannel;
    public GameObject MainEnv;


    public static bool Check_MainMenu;

    // Use this for initialization
    void Start()
    {
        Check_MainMenu = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Check_MainMenu == true)
        {
            if (PlayerPrefs.GetInt("Main") == 1)
            {
                ControlPannel.SetActive(false);
                MainPannel.SetActive(true);
                MainEnv.SetActive(true);
                Check_MainMenu = false;
            }
            else
            {
                MainPannel.SetActive(false);
                MainEnv.SetActive(false);
                Check_MainMenu = false;
            }

        }
    }
}
