/*
 * Restores the saved level when the scene starts by reading the stored CLevel number from
 * PlayerPrefs, then activating mainLevel and the one matching level object while deactivating the
 * other fourteen. Update applies this choice every frame while Check_Level is true. Each of those
 * frames also schedules T11 two seconds later, and the first T11 to run clears the flag, so the
 * selection is re-applied for roughly the first two seconds and then stops. Separately, Next hands
 * audio from one listener object to another after a two second delay through T1.
 */
using UnityEngine;

/// <summary>
/// Holds references assigned in the inspector; every field below must be set, because Update and T1
/// call methods on them directly and an unassigned one throws when its line is reached.
/// </summary>
public class RestartCode : MonoBehaviour {

    /// <summary>
    /// Objects carrying AudioListener components; T1 turns off the first one's listener and turns
    /// on the second's.
    /// </summary>
    public GameObject AudioListener1;
    public GameObject AudioListener2;
    /// <summary>
    /// Fifteen level objects; Update keeps exactly one active, the one whose number equals the
    /// saved CLevel value, for example CLevel 4 leaves only Lev4 on.
    /// </summary>
    public GameObject Lev1;
    public GameObject Lev2;
    public GameObject Lev3;
    public GameObject Lev4;
    public GameObject Lev5;
    public GameObject Lev6;
    public GameObject Lev7;
    public GameObject Lev8;
    public GameObject Lev9;
    public GameObject Lev10;
    /// <summary>
    /// Activated together with whichever level is chosen, for every level number from 1 to 15.
    /// </summary>
    public GameObject mainLevel;
    public GameObject Lev11;
    public GameObject Lev12;
    public GameObject Lev13;
    public GameObject Lev14;
    public GameObject Lev15;
    /// <summary>
    /// True from Start until T11 runs; while true, Update re-applies the level selection every
    /// frame.
    /// </summary>
    bool Check_Level;

    /// <summary>
    /// Static, so other scripts can read it as RestartCode.Cam without a reference to this
    /// component; Start sets it to true each time an instance starts.
    /// </summary>
    public static bool Cam;

    /// <summary>
    /// Runs once before the first Update, so Check_Level is already true when the selection logic
    /// first reads it.
    /// </summary>
    void Start () {
        Cam = true;
        Check_Level = true;
    }
	
    /// <summary>
    /// Public so it can be hooked to a UI event or called by another script; it returns at once and
    /// the listener switch happens two seconds later in T1. Calling it again before then schedules
    /// another T1, which repeats the same switch.
    /// </summary>
    public void Next()
    {
        Invoke("T1", 2);
    }

    /// <summary>
    /// Called only through Invoke from Next, so its name must match the string passed there.
    /// </summary>
    void T1()
    { 
        // Disabling the first listener before enabling the second keeps the two from being enabled
        // together within this step.
        AudioListener1.GetComponent<AudioListener>().enabled = false;
        AudioListener2.GetComponent<AudioListener>().enabled = true;
    }
	
	/// <summary>
	/// While Check_Level is true, reads CLevel and runs at most one branch of the chain below, then
	/// schedules T11.
	/// </summary>
	void Update () {

        if (Check_Level)
        {
            // PlayerPrefs.GetInt returns 0 when CLevel was never saved, and no branch matches 0 or
            // any value outside 1 to 15, so in that case no object is switched and the scene keeps
            // its current activation states; T11 is still scheduled below.
            if (PlayerPrefs.GetInt("CLevel") == 1)
            {
                // mainLevel is activated in every matched branch, so it stays in its scene state
                // only when CLevel matches no branch.
                mainLevel.SetActive(true);
                // AudioListener.volume is the static master volume for all audio, so this resets
                // every sound in the scene to full volume, not only this level's.
                AudioListener.volume = 1;
                // Each branch follows the same pattern: only the LevN whose number matches CLevel
                // is set active and the other fourteen are set inactive, so switching from level 3
                // to level 7 needs no cleanup elsewhere.
                Lev1.SetActive(true);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 2)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(true);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 3)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(true);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 4)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(true);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }

            else if (PlayerPrefs.GetInt("CLevel") == 5)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(true);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);

            }
            else if (PlayerPrefs.GetInt("CLevel") == 6)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(true);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 7)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(true);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 8)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(true);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 9)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(true);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 10)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(true);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 11)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(true);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 12)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(true);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 13)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(true);
                Lev14.SetActive(false);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 14)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(true);
                Lev15.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("CLevel") == 15)
            {
                mainLevel.SetActive(true);
                AudioListener.volume = 1;
                Lev1.SetActive(false);
                Lev2.SetActive(false);
                Lev3.SetActive(false);
                Lev4.SetActive(false);
                Lev5.SetActive(false);
                Lev6.SetActive(false);
                Lev7.SetActive(false);
                Lev8.SetActive(false);
                Lev9.SetActive(false);
                Lev10.SetActive(false);
                Lev11.SetActive(false);
                Lev12.SetActive(false);
                Lev13.SetActive(false);
                Lev14.SetActive(false);
                Lev15.SetActive(true);
            }

            // Runs on every frame while the flag is true, so many T11 calls queue up during the
            // first two seconds; the first one clears Check_Level and the rest only set it to
            // false again.
            Invoke("T11", 2);
        }
	}


    /// <summary>
    /// Called only through Invoke from Update; clearing the flag ends the selection phase so later
    /// frames skip the whole block.
    /// </summary>
    void T11()
    {
        Check_Level = false;
    }
}
