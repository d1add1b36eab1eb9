using UnityEngine;

/// <summary>
/// Records a two-star result for L2.
/// </summary>
public class CheckStars2_L2 : MonoBehaviour {

	void Awake(){

		PlayerPrefs.SetInt("L2_S1",1);
		PlayerPrefs.SetInt("L2_S2",1);
		PlayerPrefs.SetInt("L2_S3",0);

	}

}
