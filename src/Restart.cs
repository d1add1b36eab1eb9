using UnityEngine;

/// <summary>
/// Shows or hides the level panel from the saved Restart1 key while the shared flag is raised.
/// </summary>
public class Restart : MonoBehaviour
{
    public GameObject levelpannel;

    public static bool Check_Restart = false;

    // Start is called before the first frame update
    void Start()
    {
        // Raises the flag so the panel state is applied on the first frames.
        Check_Restart = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Check_Restart)
        {
            if (PlayerPrefs.GetInt("Restart1") == 1) { levelpannel.SetActive(true); }
            else { levelpannel.SetActive(false); }
        }
        // Invoke is queued every frame, so the flag clears about 1 second after each frame it
        // runs.
        Invoke("T1", 1);
    }
    void T1()
    {
        Check_Restart = false;
    }
}
