/*
 * Rotates between two banner pairs on Android, showing a pair only while the device is online and
 * the package it is checked against is not installed. Start and Update pick the first pair to
 * show. T1 and T2 then schedule each other through Invoke: each shows its pair for five seconds,
 * or hands off at once when that package is already installed. When the device is offline, T1 or
 * T2 hides all four objects and does not reschedule, which ends the chain. Showing a pair also
 * sets StreamVideo.Check, which StreamVideo's Update consumes to restart its video coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class ADSBanner : MonoBehaviour
{
    /// <summary>
    /// Each pair (ADS1 with ADS1_B, ADS2 with ADS2_B) is always toggled together, and after any
    /// method here at most one pair is active.
    /// </summary>
    public GameObject ADS1, ADS1_B, ADS2, ADS2_B;
    /// <summary>
    /// Lets Update's selection run only once, because every branch of that selection clears it.
    /// </summary>
    bool CheckAds;

    void Start()
    {
        CheckAds = true;

        // Update re-evaluates on the first frame and adds the offline and ADS2 cases that this
        // check leaves out.
        if (CheckAppInstallation("com.example.car.design.mechanic.shop.apps") == false)
        {
            StreamVideo.Check = true;
            ADS1.SetActive(true);
            ADS1_B.SetActive(true);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
        }
        // Starts the T1/T2 alternation whatever the check above returned.
        Invoke("T1", 5.0f);
    }

    /// <summary>
    /// Returns true only when the package manager gives back a launch intent for bundleId. A null
    /// intent or any exception inside the try counts as not installed, and the using declarations
    /// release the Java proxies on return.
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

    void T1()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
        }
        else
        {
            if (CheckAppInstallation("com.example.Cargo.Trailer.Transporter.free.apps") == false)
            {
                StreamVideo.Check = true;
                ADS1.SetActive(false);
                ADS1_B.SetActive(false);
                ADS2.SetActive(true);
                ADS2_B.SetActive(true);
                // Keeps ADS2 up for five seconds before T2 looks at the other package.
                Invoke("T2", 5.0f);
            }
            else
            {
                // A zero delay skips this pair, so T2 runs on the next invoke.
                Invoke("T2", 0.0f);
            }
        }
    }

    void T2()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ADS1.SetActive(false);
            ADS1_B.SetActive(false);
            ADS2.SetActive(false);
            ADS2_B.SetActive(false);
        }
        else
        {
            if (CheckAppInstallation("com.example.car.design.mechanic.shop.apps") == false)
            {
                StreamVideo.Check = true;
                ADS1.SetActive(true);
                ADS1_B.SetActive(true);
                ADS2.SetActive(false);
                ADS2_B.SetActive(false);
                Invoke("T1", 5.0f);
            }
            else
            {
                Invoke("T1", 0.0f);
            }
        }
    }

    void Update()
    {
        if (CheckAds == true)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                ADS1.SetActive(false);
                ADS1_B.SetActive(false);
                ADS2.SetActive(false);
                ADS2_B.SetActive(false);
                CheckAds = false;
            }
            else
            {
                if (CheckAppInstallation("com.example.car.design.mechanic.shop.apps") == false)
                {
                    ADS1.SetActive(true);
                    ADS1_B.SetActive(true);
                    ADS2.SetActive(false);
                    ADS2_B.SetActive(false);
                    CheckAds = false;
                }
                else
                {
                    // This branch is reached only when the first package is installed, so ADS2 is
                    // the fallback pair; with both packages installed, every banner is hidden.
                    if (CheckAppInstallation("com.example.Cargo.Trailer.Transporter.free.apps") == false)
                    {
                        ADS1.SetActive(false);
                        ADS1_B.SetActive(false);
                        ADS2.SetActive(true);
                        ADS2_B.SetActive(true);
                        CheckAds = false;
                    }
                    else
                    {
                        ADS1.SetActive(false);
                        ADS1_B.SetActive(false);
                        ADS2.SetActive(false);
                        ADS2_B.SetActive(false);
                        CheckAds = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens the store listing for the package whose absence shows ADS1.
    /// </summary>
    public void CarWash()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.car.design.mechanic.shop.apps");
    }

    /// <summary>
    /// Opens the store listing for the package whose absence shows ADS2.
    /// </summary>
    public void CarParking()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Cargo.Trailer.Transporter.free.apps");
    }
}
