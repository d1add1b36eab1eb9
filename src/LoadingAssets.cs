/*
 * Sets up the first scene by turning off vsync with a 60 fps target and resetting the time scale.
 * It writes starting preference values that make the menu scripts open on the main menu with the
 * garage closed. After 0.1 seconds it starts loading the "Environment" scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingAssets : MonoBehaviour
{
   

    // Use this for initialization
    void Start()
    {

        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        Time.timeScale = 1;
        PlayerPrefs.SetInt("CLevel", 0);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Restart1", 0);
        PlayerPrefs.SetInt("FMode", 0);
        PlayerPrefs.SetInt("SMode", 0);
        PlayerPrefs.SetInt("GamePlay", 0);

        Invoke("T1", 0.1f);


    }
    void T1()
    {
        
        // Loads the scene by name, so "Environment" must be in the build's scene list.
        Application.LoadLevelAsync("Environment");
    }

}
