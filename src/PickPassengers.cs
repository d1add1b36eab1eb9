/*
 * Keeps PickPassengersText shown while a Player-tagged collider stays in the trigger, and hides it
 * on exit.
 */
using UnityEngine;

public class PickPassengers : MonoBehaviour
{
	public GameObject PickPassengersText;

	void OnTriggerStay (Collider col) {
		if (col.gameObject.tag == "Player") {


			PickPassengersText.SetActive (true);

		}

	}
	void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Player") {
			PickPassengersText.SetActive (false);

		}

	}
}
