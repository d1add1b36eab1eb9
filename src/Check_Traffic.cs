/*
 * Static flags let any code turn this object's CurvySpline on or off. Update applies each raised
 * flag and clears it, so every request acts once. Start raises Traffic_Start, which turns the
 * spline on in the first frame.
 */
using UnityEngine;

public class Check_Traffic : MonoBehaviour {

	public static bool Traffic_Start;
	public static bool Traffic_Stop;

	void Start () {
		
		Traffic_Start = true;
		
	}

	void Update () {
		
		if(Traffic_Start){
			
			this.gameObject.GetComponent<CurvySpline> ().enabled = true;
			Traffic_Start = false;

		}
		
		// Stop is checked after Start, so if both are raised in the same frame the spline ends up
		// disabled.
		if(Traffic_Stop){

			this.gameObject.GetComponent<CurvySpline> ().enabled = false;
			Traffic_Stop = false;

		}
		
	}
}
