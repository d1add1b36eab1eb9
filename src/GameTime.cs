/*
 * Counts down from Seconds once per second, writing each value as MM:SS to four text fields, and
 * ends the round two ticks after the display reaches 00:00 by pausing audio, freezing the player's
 * rigidbody and showing GameOver. Start resets the time scale to 1 and raises the static timestop
 * flag, which Update checks before each tick, so any script can freeze the countdown by clearing
 * it. A separate helper asks the Android package manager whether a given package can be launched.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class GameTime : MonoBehaviour
{
    bool Unity_Ad;
    bool Ad_Check;
    public GameObject Static_Ad_Pannel;

    public static bool Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Level11, Level12, Level13, Level14;



    public int Seconds = 5;
    public GameObject PlayerObject;
    public Text DisplayTime;
    public Text Time1;
    public Text Time2;
    public Text Time3;

    /// <summary>
    /// While true the countdown advances; other scripts clear this static flag to stop both the
    /// counter and the displayed time.
    /// </summary>
    public static bool timestop;
    public GameObject GameOver;
    /// <summary>
    /// Accumulates frame time and is reset to 0 on each tick, so any time beyond one second in that
    /// frame is dropped rather than carried over.
    /// </summary>
    public float at;
    float differences;
    public bool showgui = false;

    bool CheckSound;
    bool OnlyOnce;

    void Start()
    {

        CheckSound = true;
        OnlyOnce = true;
        Unity_Ad = true;
        Time.timeScale = 1;
        timestop = true;

    }
  



   

    /// <summary>
    /// Goes through Unity's Android Java bridge to get the package manager and treats a non-null
    /// launch intent as installed; a null intent or any exception from the call yields false.
    /// </summary>
    public bool CheckAppInstallation(string bundleId)
    {
        bool isAppInstalled = false;

        using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");

        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleId);

            if (launchIntent == null)
            {
                isAppInstalled = false;

            }
            else
            {
                isAppInstalled = true;
                launchIntent.Dispose();
            }
        }
        catch (Exception ex)
        {
            isAppInstalled = false;
        }

        return isAppInstalled;
    }

    void Update()
    {
        at += Time.deltaTime;
        // The text is written before Seconds is decremented, so each tick shows the value from
        // before that tick: with Seconds = 5 the first tick shows 00:05 and leaves 4.
        if (at >= 1 && timestop)
        {
            Time1.text = formateTime();
            Time2.text = formateTime();
            Time3.text = formateTime();
            DisplayTime.text = formateTime();
            Seconds--;
            at = 0;
        }

        // Negative counts display as 00:00, so game over comes two ticks after 00:00 first
        // appears: Seconds 0 shows 00:00 and becomes -1, the next tick shows 00:00 again and
        // becomes -2. CheckSound limits this to one pass.
        if (Seconds == -2 && CheckSound)
        {
            AudioListener.pause = true;
            PlayerObject.GetComponent<Rigidbody>().isKinematic = true;
            GameOver.SetActive(true);
            CheckSound = false;

        }
        
    }
    string formateTime()
    {
        // Clamping keeps negatives off screen; for example 125 gives 2 minutes and 5 seconds,
        // shown as 02:05.
        int shown = Math.Max(Seconds, 0);
        int getMinutes = shown / 60;
        int getSeconds = shown % 60;

        return getMinutes.ToString("D2") + ":" + getSeconds.ToString("D2");
    }
}
