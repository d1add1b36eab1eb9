/*
 * Handles two parking spots. Park_1 and Park_2 run the same sequence, differing only by array
 * index 0 or 1, so every array needs at least two entries. Each plays the click, freezes the Bus,
 * disables that spot's collider, button and timer, shows the parking panel and hides the controls.
 * After 5 s, T1 or T2 shows the earned star, hides the panel and shows LevelComplete.
 */
using UnityEngine;

public class ParkCheck_LC : MonoBehaviour
{
	public GameObject[] P_Button;
	public GameObject[] P_BoxColliders;

	public GameObject[] C_Time;
	public GameObject[] C_Stars;
	public GameObject Parking_Pannel, LevelComplete, ControlButtons, Bus;
	public AudioClip Click;

	public void Park_1 () {
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Bus.GetComponent<Rigidbody>().isKinematic = true;
		P_BoxColliders [0].GetComponent<BoxCollider>().enabled=false;
		Parking_Pannel.SetActive (true);
		P_Button [0].SetActive (false);
		C_Time [0].SetActive (false);
		ControlButtons.SetActive (false);
		Invoke ("T1", 5f);

	}
	void T1 () {
		C_Stars [0].SetActive (true);
		Parking_Pannel.SetActive (false);
		LevelComplete.SetActive (true);
	}
	// Parking  Code [2]

	public void Park_2 () {
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Bus.GetComponent<Rigidbody>().isKinematic = true;
		P_BoxColliders [1].GetComponent<BoxCollider>().enabled=false;
		Parking_Pannel.SetActive (true);
		P_Button [1].SetActive (false);
		C_Time [1].SetActive (false);
		ControlButtons.SetActive (false);
		Invoke ("T2", 5f);

	}
	void T2 () {
		C_Stars [1].SetActive (true);
		Parking_Pannel.SetActive (false);
		LevelComplete.SetActive (true);
	}
}
