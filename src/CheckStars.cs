/*
 * At start, activates one of the first three Levels entries at random. Random.Range(0, 3) returns
 * 0, 1 or 2.
 */
using UnityEngine;

public class CheckStars : MonoBehaviour {

	public GameObject[] Levels;
	int index;

	void Start () {
		
		index = Random.Range (0, 3);

		Levels [index].SetActive (true);
	
	}

}
