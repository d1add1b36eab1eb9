/*
 * Each frame, hides DriverName once the D1 pref is 1. Nothing here shows it again.
 */
using UnityEngine;

public class DriverPannel : MonoBehaviour {

	public GameObject DriverName;

	void Update () {

		if(PlayerPrefs.GetInt("D1")==1){

			DriverName.SetActive (false);

		}

	}
}
