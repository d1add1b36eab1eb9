using UnityEngine;

/// <summary>
/// Picks index 0, 1 or 2 at random; Levels needs at least three entries.
/// </summary>
public class CheckStars2 : MonoBehaviour {

	public GameObject[] Levels;
	int Stars;

	void Start () {

		Stars = Random.Range (0, 3);

		Levels [Stars].SetActive (true);
	
	}

}
