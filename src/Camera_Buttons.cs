/*
 * Acts only on the first Update. If the GamePlay pref is 1, the bus is made kinematic and the
 * camera and control buttons are shown; otherwise both are hidden.
 */
using UnityEngine;

public class Camera_Buttons : MonoBehaviour {

	public GameObject RccMainCamera;
	public GameObject ControlButtons;
	public GameObject Bus;
	bool Check;

	void Start () {

		Check = true;

	}

	// Update is called once per frame
	void Update () {

		if(Check){
			
			if(PlayerPrefs.GetInt("GamePlay")==1){
				Bus.GetComponent<Rigidbody> ().isKinematic = true;
				RccMainCamera.SetActive (true);
				ControlButtons.SetActive (true);
			}else{

				RccMainCamera.SetActive (false);
				ControlButtons.SetActive (false);

			}

		}

		// Cleared after the first frame, so later changes to GamePlay are ignored.
		Check = false;

	}
}
