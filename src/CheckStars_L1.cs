/*
 * On Awake, records one star for L1. It sets L1_S1 and clears L1_S2 and L1_S3.
 */
using UnityEngine;

public class CheckStars_L1 : MonoBehaviour {

	void Awake(){

		PlayerPrefs.SetInt("L1_S1",1);
		PlayerPrefs.SetInt("L1_S2",0);
		PlayerPrefs.SetInt("L1_S3",0);

	}
}
