/*
 * Shows the name stored under the "ShowName" preference when the scene starts. Enter saves the
 * input field's text under that key, hides the panel and refreshes the label, while Close only
 * hides the panel without saving.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetandSetText : MonoBehaviour
{

    public GameObject DriverNamePannel;
    public InputField DriverName;
    public Text ShowName;
    public AudioClip Click;
   
    // Use this for initialization
    void Start()
    {

        ShowName.text = PlayerPrefs.GetString("ShowName");

    }


    public void Enter()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        DriverNamePannel.SetActive(false);
        PlayerPrefs.SetString("ShowName", DriverName.text);
      // The label is read back from preferences, so it shows what was stored rather than the raw
      // field.
      ShowName.text = PlayerPrefs.GetString("ShowName");
    }
    public void Close()
    {

        DriverNamePannel.SetActive(false);
    }
}
