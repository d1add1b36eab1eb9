/*
 * When a collider tagged Player enters this trigger, T1 is hidden and T2 is shown.
 */
using UnityEngine;

public class CheckTraffic : MonoBehaviour {

	public GameObject T1;
	public GameObject T2;

	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag=="Player"){

			T1.SetActive (false);
			T2.SetActive (true);
		
		}

	}
}
