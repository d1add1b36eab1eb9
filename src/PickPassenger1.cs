/*
 * Shows PickPassenger when a collider tagged Players enters. When it exits, hides PickPassenger
 * and clears the shared static Check_Brake flag.
 */
using UnityEngine;

public class PickPassenger1 : MonoBehaviour
{
	public GameObject PickPassenger;
	public static bool Check_Brake = false;

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Players") {


			PickPassenger.SetActive (true);

		}

	}
	void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Players") {
			PickPassenger.SetActive (false);
		Check_Brake = false;
		}

	}
}
