/*
 * Shows the saved Diamond count in a Text each frame, 0 if unsaved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {

    public Text Score_Check;
    
    void Start () {
		
	}
	
	void Update () {

        // Display diamond Count
        Score_Check.text = PlayerPrefs.GetInt("Diamond").ToString(); 

    }

}
