/*
 * Collects a driver name once and shows it from PlayerPrefs. Enter saves the typed name under
 * ShowName and sets First1 to 1. Once First1 is 1, Update hides the name panel and swaps
 * DriverNameFirst for DriverNameSecond on every frame, in this and later sessions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GetandSetText2 : MonoBehaviour
{
    public AudioClip Click;
    public GameObject DriverNamePannel;
    public InputField DriverName;
    public GameObject DriverNameFirst, DriverNameSecond;

    public Text ShowName;

    void Start()
    {
        ShowName.text = PlayerPrefs.GetString("ShowName");
    }

    public void Enter()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        DriverNamePannel.SetActive(false);
        PlayerPrefs.SetInt("First1", 1);
        PlayerPrefs.SetString("ShowName", DriverName.text);
        ShowName.text = PlayerPrefs.GetString("ShowName");
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("First1") == 1)
        {
            DriverNameFirst.SetActive(false);
            DriverNameSecond.SetActive(true);
            DriverNamePannel.SetActive(false);
        }
    }

    public void Close()
    {
        // Hides the panel without saving, so First1 stays unset and Update does not keep the panel
        // hidden.
        DriverNamePannel.SetActive(false);
    }
}
