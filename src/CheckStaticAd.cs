/*
 * Drives a four-slot static ad panel whose rotation is stored in PlayerPrefs. Start sets slot 1 on
 * the first run. Each close (Cross) or click (AdClick) handler restores normal time scale, sets
 * Ads_Static to 1, hides the panel and moves a one-hot flag among Ads_Static1 to Ads_Static4.
 * AdClick also opens a store page, and Cross and AdClick with the same number leave identical
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CheckStaticAd : MonoBehaviour
{
    /// <summary>
    /// Same package-manager lookup as in ADSBanner: true only when a launch intent exists, false on
    /// null or on any exception inside the try.
    /// </summary>
    public bool CheckAppInstallation(string bundleId)
    {
        bool isInstalled = false;
        using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject currentActivity =
            unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        using AndroidJavaObject packageManager =
            currentActivity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject launchIntent = null;

        try
        {
            launchIntent =
                packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId);
            if (launchIntent == null)
            {
                isInstalled = false;
            }
            else
            {
                isInstalled = true;
                launchIntent.Dispose();
            }
        }
        catch (System.Exception)
        {
            isInstalled = false;
        }
        return isInstalled;
    }

    public static bool Ad_Check;
    public GameObject Static_Ad_Pannel;
    public GameObject[] Ads;

    void Start()
    {

        // GetInt returns 0 for a missing key, so this runs only while Start1 is not yet 1; later
        // runs leave the rotation flags untouched.
        if(PlayerPrefs.GetInt("Start1")!= 1)
        {
            PlayerPrefs.SetInt("Ads_Static1", 1);
            PlayerPrefs.SetInt("Start1", 1);
        }
    }

    /// <summary>
    /// Moves the rotation from slot 1 to slot 2; Cross2 and Cross3 move it on to 3 and 4, and
    /// Cross4 wraps back to 1, so exactly one of the four flags ends at 1.
    /// </summary>
    public void Cross1()
    {
        // Resets timeScale to 1 so that time runs at normal speed once the panel closes.
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 0);
        PlayerPrefs.SetInt("Ads_Static2", 1);
        PlayerPrefs.SetInt("Ads_Static3", 0);
        PlayerPrefs.SetInt("Ads_Static4", 0);
        Static_Ad_Pannel.SetActive(false);
    }

    public void Cross2()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 0);
        PlayerPrefs.SetInt("Ads_Static2", 0);
        PlayerPrefs.SetInt("Ads_Static3", 1);
        PlayerPrefs.SetInt("Ads_Static4", 0);
        Static_Ad_Pannel.SetActive(false);
    }

    public void Cross3()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 0);
        PlayerPrefs.SetInt("Ads_Static2", 0);
        PlayerPrefs.SetInt("Ads_Static3", 0);
        PlayerPrefs.SetInt("Ads_Static4", 1);
        Static_Ad_Pannel.SetActive(false);
    }

    public void Cross4()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 1);
        PlayerPrefs.SetInt("Ads_Static2", 0);
        PlayerPrefs.SetInt("Ads_Static3", 0);
        PlayerPrefs.SetInt("Ads_Static4", 0);
        Static_Ad_Pannel.SetActive(false);
    }

    /// <summary>
    /// Applies the same flag change as Cross1, then opens a store listing before hiding the panel.
    /// </summary>
    public void AdClick1()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 0);
        PlayerPrefs.SetInt("Ads_Static2", 1);
        PlayerPrefs.SetInt("Ads_Static3", 0);
        PlayerPrefs.SetInt("Ads_Static4", 0);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mountain.truck.driving.simulation.games.free");
        Static_Ad_Pannel.SetActive(false);
    }
    public void AdClick2()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 0);
        PlayerPrefs.SetInt("Ads_Static2", 0);
        PlayerPrefs.SetInt("Ads_Static3", 1);
        PlayerPrefs.SetInt("Ads_Static4", 0);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bike.stunt.tricks.free.apps");
        Static_Ad_Pannel.SetActive(false);
    }
    public void AdClick3()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 0);
        PlayerPrefs.SetInt("Ads_Static2", 0);
        PlayerPrefs.SetInt("Ads_Static3", 0);
        PlayerPrefs.SetInt("Ads_Static4", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.real.extreme.suv.offroad.drive.games.free");
        Static_Ad_Pannel.SetActive(false);
    }
    /// <summary>
    /// Like Cross4, wraps the rotation back to Ads_Static1.
    /// </summary>
    public void AdClick4()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Ads_Static", 1);
        PlayerPrefs.SetInt("Ads_Static1", 1);
        PlayerPrefs.SetInt("Ads_Static2", 0);
        PlayerPrefs.SetInt("Ads_Static3", 0);
        PlayerPrefs.SetInt("Ads_Static4", 0);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.impossible.tracks.car.free.apps");
        Static_Ad_Pannel.SetActive(false);
    }
}
