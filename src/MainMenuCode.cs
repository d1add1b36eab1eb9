/*
 * Handles the main menu buttons, and each handler plays Click at this object's position. play
 * stores preferences for the garage view and raises the static flags that MainMenuCheck and
 * GarageCheck read on their next Update. RateUs, More and PrivacyPolicy open external pages.
 * Setting and Back show and hide the settings panel, Exit and No show and hide the exit panel, and
 * Yes quits.
 */
using UnityEngine;


public class MainMenuCode : MonoBehaviour
{

    public AudioClip Click;
    bool OnlyOnce, Ad_Check;
    public GameObject MainMenu;
    public GameObject ExitPannel;
    public GameObject SettingPannel;
    // Use this for initialization


     
    void Start()
    {

        // The key is written right after scheduling, so FirstAD is scheduled only on a launch
        // where "S_Start1" is not yet 1, and later launches skip it.
        if(PlayerPrefs.GetInt("S_Start1") != 1)
        {
            Invoke("FirstAD", 3.0f);
            PlayerPrefs.SetInt("S_Start1", 1);
        }
      
        OnlyOnce = true;

       
    }

    /// <summary>
    /// Mirrors GarageCode.Back: storing Main = 0 and Garage = 1 makes the next Update of
    /// MainMenuCheck hide the main panel and environment, and GarageCheck show the garage.
    /// </summary>
    public void play()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);

        // The flags are raised before the preferences are written, but both checks only read them
        // in a later Update, so this order does not change the result.
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 0);
        PlayerPrefs.SetInt("Garage", 1);
        PlayerPrefs.SetInt("FMode", 0);
        PlayerPrefs.SetInt("SMode", 0);


        MainMenu.SetActive(false);


    }
    public void RateUs()
    {

        AudioSource.PlayClipAtPoint(Click, transform.position);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bus.simulator.driving.game2019");


    }
    public void More()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void PrivacyPolicy()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Application.OpenURL("https://studio.example/privacy-policy/");
    }
    public void Setting()
    {
        SettingPannel.SetActive(true);
        AudioSource.PlayClipAtPoint(Click, transform.position);
    }

    public void Exit()
    {

        AudioSource.PlayClipAtPoint(Click, transform.position);
        ExitPannel.SetActive(true);


    }
    public void Yes()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        // Application.Quit has no effect when running inside the Unity Editor.
        Application.Quit();
    }
    public void No()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        ExitPannel.SetActive(false);

    }
    public void Back()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        SettingPannel.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
