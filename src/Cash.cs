using UnityEngine;

/// <summary>
/// Hides the cash button once "Cash" is 1. It never shows the button again.
/// </summary>
public class Cash : MonoBehaviour {

	public GameObject Cash_Button;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("Cash")==1){

			Cash_Button.SetActive (false);

		}

	}
}
