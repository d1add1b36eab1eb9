using UnityEngine;

public class Unlock_Levels : MonoBehaviour
{
	public GameObject Unlocked_All_Levels_Button;
	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		// A missing key reads as 0, so the button stays visible; this check repeats every frame.
		if (PlayerPrefs.GetInt ("Unlock_Levels") == 1) {
			Unlocked_All_Levels_Button.SetActive(false);
		}

    }
}
