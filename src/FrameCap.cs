using UnityEngine;

/// <summary>
/// Caps the frame rate at 40. vSync must be 0, or Unity ignores targetFrameRate.
/// </summary>
public class FrameCap : MonoBehaviour {

	void Start () {

		QualitySettings.vSyncCount = 0;
		
	}
	
	// Update is called once per frame
	void Update () {

		// Applied again every frame, in case something else changes the target.
		if (Application.targetFrameRate != 40) {
			Application.targetFrameRate = 40;
		}
	}
}
