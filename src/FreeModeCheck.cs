/*
 * Each frame, FMode is shown only while the FMode pref is 1, which RestartFreeMode sets.
 */
using UnityEngine;

public class FreeModeCheck : MonoBehaviour {

	public GameObject FMode;

	void Start () {
	
	}
	
	void Update () {

		if(PlayerPrefs.GetInt("FMode")==1){

			FMode.SetActive (true);

		}else{

			FMode.SetActive (false);
		} 
		
	}
}
