/*
 * Each frame copies the prefs L2_S1 to L2_S3 onto Star[0] to Star[2]. Only a value of 1 shows a
 * star, and a missing key reads as 0 and hides it.
 */
using UnityEngine;

public class CheckStars_L2_SL : MonoBehaviour {

	public GameObject[] Star;

	void Update () {

		if(PlayerPrefs.GetInt("L2_S1")==1){
			Star [0].SetActive (true);
		}else{
			Star [0].SetActive (false);
		}

		if(PlayerPrefs.GetInt("L2_S2")==1){
			Star [1].SetActive (true);
		}else{
			Star [1].SetActive (false);
		}

		if(PlayerPrefs.GetInt("L2_S3")==1){
			Star [2].SetActive (true);
		}else{
			Star [2].SetActive (false);
		}

	}

}
