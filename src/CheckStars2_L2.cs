using UnityEngine;

/// <summary>
/// Records S1 and S3 but not S2 for L2.
/// </summary>
public class CheckStars2_L2 : MonoBehaviour {

	void Awake(){

		PlayerPrefs.SetInt("L2_S1",1);
		PlayerPrefs.SetInt("L2_S2",0);
		PlayerPrefs.SetInt("L2_S3",1);

	}

}
