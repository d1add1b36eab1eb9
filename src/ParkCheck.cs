/*
 * Shows Park on every physics step that a Player-tagged collider stays inside this trigger, and
 * hides it on exit.
 */
using UnityEngine;

public class ParkCheck : MonoBehaviour
{
	public GameObject Park;

	void OnTriggerStay (Collider col) {
		if (col.gameObject.tag == "Player") {


			Park.SetActive (true);

		}

	}
	void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Player") {
			Park.SetActive (false);
			
		}

	}
}
