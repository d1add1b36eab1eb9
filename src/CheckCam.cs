using UnityEngine;

/// <summary>
/// Keeps forcing camera focus every frame for about one second after start.
/// </summary>
public class CheckCam : MonoBehaviour {

	private bool C_Cam;

	// Use this for initialization
	void Start () {

		C_Cam = true;
		
	}
	
	// Update is called once per frame
	void Update () {

		if(C_Cam){

			RCC_Camera.CameraFocus = true;

			// Invoke is scheduled on every frame until t1 runs, so several pending calls can stack
			// up; each only clears the flag.
			Invoke ("t1", 1f);

		}
	
	}

	void t1(){

		C_Cam = false;
	}
}
