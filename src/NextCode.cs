/*
 * Pays a one-time 120 Diamond bonus on the first frame while pausing all audio, then offers
 * fifteen public handlers that leave for the Environment scene. Each N handler undoes the global
 * state this screen relies on by setting Time.timeScale back to 1 and unpausing audio. It then
 * plays the ControlB clip on Control, stores the chosen level under CLevel and starts loading
 * Environment asynchronously. The stored level is the handler's number plus one, except N15, which
 * wraps back to 1. The resets come in different orders across handlers, but all finish before the
 * load starts, so the order has no effect.
 */
using UnityEngine;

public class NextCode : MonoBehaviour
{
    bool Unity_Ad;
    bool Ad_Check;
    public GameObject Control;

    bool bonus;
    public static bool Check;
    // Start is called before the first frame update
    void Start()
    {
        bonus = true;
        Unity_Ad = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs on the first frame only, since Start raises bonus once per component, so 120 Diamond
        // is added to the saved total once.
        if (bonus)
        {
            // Pausing the listener silences every audio source, and it stays paused until one of
            // the N handlers clears it.
            AudioListener.pause = true;       
            PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + 120);
            bonus = false;
        }
   }

    void t1()
    {
        if (Check)
        {
           
        }
    }

    public void Complete()
    {
       
    }
    public void N1()
    {
        // Time.timeScale is global and survives scene loads, so it is set to 1 before loading, or
        // the next scene would run at whatever speed it had here.
        Time.timeScale = 1;
        // Control must carry an Animation component with a clip named ControlB.
        Control.GetComponent<Animation>().Play("ControlB");
        AudioListener.pause = false;
        // N1 selects level 2, and N2 through N14 follow the same plus-one pattern.
        PlayerPrefs.SetInt("CLevel", 2);
        // The load is asynchronous, so this method returns at once and the current scene keeps
        // running until Environment is ready.
        Application.LoadLevelAsync("Environment");
    }
    public void N2()
    {
        Time.timeScale = 1;
        Control.GetComponent<Animation>().Play("ControlB");
        AudioListener.pause = false;
        PlayerPrefs.SetInt("CLevel", 3);
        Application.LoadLevelAsync("Environment");
    }
    public void N3()
    {
        Time.timeScale = 1;
        Control.GetComponent<Animation>().Play("ControlB");
        AudioListener.pause = false;
        PlayerPrefs.SetInt("CLevel", 4);
        Application.LoadLevelAsync("Environment");
    }
    public void N4()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 5);
        Application.LoadLevelAsync("Environment");
    }
    public void N5()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        PlayerPrefs.SetInt("CLevel", 6);
        Application.LoadLevelAsync("Environment");
    }
    public void N6()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
        Control.GetComponent<Animation>().Play("ControlB");
        PlayerPrefs.SetInt("CLevel", 7);
        Application.LoadLevelAsync("Environment");
    }
    public void N7()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        PlayerPrefs.SetInt("CLevel", 8);
        Application.LoadLevelAsync("Environment");
    }
    public void N8()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 9);
        Application.LoadLevelAsync("Environment");
    }
    public void N9()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 10);
        Application.LoadLevelAsync("Environment");
    }
    public void N10()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 11);
        Application.LoadLevelAsync("Environment");
    }
    public void N11()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 12);
        Application.LoadLevelAsync("Environment");
    }
    public void N12()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 13);
        Application.LoadLevelAsync("Environment");
    }
    public void N13()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 14);
        Application.LoadLevelAsync("Environment");
    }
    public void N14()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 15);
        Application.LoadLevelAsync("Environment");
    }
    public void N15()
    {
        AudioListener.pause = false;
        Control.GetComponent<Animation>().Play("ControlB");
        Time.timeScale = 1;
        // The last handler wraps CLevel back to 1 instead of 16.
        PlayerPrefs.SetInt("CLevel", 1);
        Application.LoadLevelAsync("Environment");
    }



}
