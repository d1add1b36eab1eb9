/*
 * Each frame copies the prefs L1_S1 to L1_S3 onto Star[0] to Star[2]. Exactly 1 shows the star.
 * Any other value hides it, including a missing key, which GetInt reads as 0.
 */
using UnityEngine;

public class CheckStars_L1_SL : MonoBehaviour {

	public GameObject[] Star;

	void Update () {

		if(PlayerPrefs.GetInt("L1_S1")==1){
			Star [0].SetActive (true);
		}else{
			Star [0].SetActive (false);
		}

		if(PlayerPrefs.GetInt("L1_S2")==1){
			Star [1].SetActive (true);
		}else{
			Star [1].SetActive (false);
		}

		if(PlayerPrefs.GetInt("L1_S3")==1){
			Star [2].SetActive (true);
		}else{
			Star [2].SetActive (false);
		}
	
	}

}
