/*
 * Switches between three steering layouts. The Set methods store the choice as one-hot prefs
 * Control1 to Control3, set Controls to 1 and raise Control_Change. The next Update applies the
 * matching CB button and RCC_Settings steering flags, then clears the flag. The mapping is
 * Control1 to CB[1] with the steering wheel, Control2 to CB[2] with the accelerometer, and
 * Control3 to CB[0] with neither.
 */
using UnityEngine;

public class Control : MonoBehaviour {

	public GameObject[] CB;
	bool Control_Change;

	void Start(){

		// Raising the flag here makes the first Update apply any choice already stored from an
		// earlier session.
		Control_Change = true;
		
		// If no layout was ever picked, Controls reads as 0, and the steering-wheel layout is set
		// up directly as the default.
		if (PlayerPrefs.GetInt ("Controls") != 1) {
			
			CB [0].SetActive (false);
			CB [2].SetActive (false);
			CB [1].SetActive (true);
			RCC_Settings.instance.useAccelerometerForSteering = false;
			RCC_Settings.instance.useSteeringWheelForSteering = true;

		}
	}

	/// <summary>
	/// Each setter also sets timeScale to 1, so choosing a layout from a paused screen resumes
	/// play.
	/// </summary>
	public void SetSteering(){
		
		Control_Change = true;

		PlayerPrefs.SetInt("Controls",1);
		PlayerPrefs.SetInt ("Control1", 1);
		PlayerPrefs.SetInt ("Control2", 0);
		PlayerPrefs.SetInt ("Control3", 0);
		Time.timeScale = 1;

	}

	public void SetTilt(){
		
		Control_Change = true;

		PlayerPrefs.SetInt("Controls",1);
		PlayerPrefs.SetInt ("Control1", 0);
		PlayerPrefs.SetInt ("Control2", 1);
		PlayerPrefs.SetInt ("Control3", 0);
		Time.timeScale = 1;
		
	}

	public void SetAcceleorometer(){
		
		Control_Change = true;

		PlayerPrefs.SetInt("Controls",1);
		PlayerPrefs.SetInt ("Control1", 0);
		PlayerPrefs.SetInt ("Control2", 0);
		PlayerPrefs.SetInt ("Control3", 1);
		Time.timeScale = 1;
		
	}

	void Update () {

		if(Control_Change){

			// Control_Change is cleared only inside a matching branch. If none of Control1 to
			// Control3 is 1, the checks repeat every frame.
			if(PlayerPrefs.GetInt("Control1")==1){

				CB [0].SetActive (false);
				CB [2].SetActive (false);
				CB [1].SetActive (true);
				RCC_Settings.instance.useAccelerometerForSteering = false;
				RCC_Settings.instance.useSteeringWheelForSteering = true;
				Time.timeScale = 1;
				Control_Change = false;

			}
		
			// Control2 turns on accelerometer steering and shows only CB[2].
			if(PlayerPrefs.GetInt("Control2")==1){
				
				RCC_Settings.instance.useAccelerometerForSteering = true;
				RCC_Settings.instance.useSteeringWheelForSteering = false;
				CB[1].SetActive(false);
				CB[2].SetActive(true);
				CB[0].SetActive(false);
				Time.timeScale = 1;
				Control_Change = false;

			}

			// Control3 turns off both accelerometer and wheel steering and shows only CB[0].
			if(PlayerPrefs.GetInt("Control3")==1){

				CB [0].SetActive (true);
				CB [1].SetActive (false);
				CB [2].SetActive (false);
				RCC_Settings.instance.useAccelerometerForSteering = false;
				RCC_Settings.instance.useSteeringWheelForSteering = false;
				Time.timeScale = 1;
				Control_Change = false;
			}

		}

	}
}
