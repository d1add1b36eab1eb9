/*
 * Handles in-game menu buttons: a volume slider, pause and resume through Time.timeScale and
 * AudioListener.pause, and restart, main menu and garage, which all load the Environment scene
 * after writing different PlayerPrefs flags and static checks.
 */
using UnityEngine;
using UnityEngine.UI;
public class ButtonCode2 : MonoBehaviour
{
    public AudioClip Click; // played on button presses
    bool Unity_Ad;
    bool Ad_Check;
    public Slider volumeSlider;
    public AudioSource volumeAudio;
    public GameObject VolumePannel;
    public GameObject PausePannel;
    public GameObject Loading;
    bool OnlyOnce;
    // Use this for initialization
    void Start()
    {
        // Time.timeScale survives scene loads, so a scene entered while paused would start frozen
        // without this reset.
        Time.timeScale = 1;
        Unity_Ad = true;
    }

    public void VolumeController()
    {
        // AudioSource clamps volume to the 0 to 1 range.
        volumeAudio.volume = volumeSlider.value;

    }
    public void SoundClose()
    {
        VolumePannel.SetActive(false);
    }
    public void Pause()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        AudioListener.pause = true;
        Unity_Ad = true;
        PausePannel.SetActive(true);
        // A timeScale of 0 freezes physics, scaled time and any pending Invoke until Resume or a
        // menu action sets it back to 1.
        Time.timeScale = 0;
    }
    public void Resume()
    {
        AudioListener.pause = false;
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PausePannel.SetActive(false);
        Time.timeScale = 1;

    }
    public void Restart()
    {
        // Time and audio are restored first, since both are global and would otherwise carry the
        // pause into the reloaded scene.
        Time.timeScale = 1;
        AudioListener.pause = false;
        RestartCode.Cam = true;
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 0);
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Application.LoadLevel("Environment");
    }

    public void MainMenu()
    {
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("CLevel", 0);
        Time.timeScale = 1;
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("Level", 0);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Restart1", 0);
        Loading.SetActive(true);
        // Invoke counts scaled time, so this works only because timeScale was set to 1 above; the
        // Loading panel stays visible during the 2 s wait.
        Invoke("t1", 2f);

    }
    void t1()
    {
        Application.LoadLevel("Environment");
    }
    public void Garage()
    {
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
        Time.timeScale = 1;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("CLevel", 0);
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("Level", 0);
        PlayerPrefs.SetInt("Garage", 1);
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Restart1", 0);
        Application.LoadLevel("Environment");
    }

}
