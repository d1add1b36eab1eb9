/*
 * At start, activates Levels entry 0, 1 or 2, picked by Random.Range(0, 3).
 */
using UnityEngine;

public class CheckStars2 : MonoBehaviour {

	public GameObject[] Levels;
	int index;

	void Start () {

		index = Random.Range (0, 3);

		Levels [index].SetActive (true);
	
	}

}
