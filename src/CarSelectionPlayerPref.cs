/*
 * Each frame, shows the parts of one vehicle picked by the Car1 to Car5 prefs. The first of those
 * prefs that equals 1 gives an index from 0 to 4. In each of the six arrays Bus_Lights, Drivers,
 * Bus_DummyArmy, BUS, D and Tyres, the entry at that index is shown and the other four are hidden.
 * If no Car pref is 1, nothing changes. Because this runs every frame, any other script's
 * SetActive on these objects is overwritten by the next Update.
 */
using UnityEngine;

public class CarSelectionPlayerPref : MonoBehaviour {

	/// <summary>
	/// The six arrays used in Update are switched together by index. Each needs at least five
	/// entries, in the same order, or indexing 4 throws.
	/// </summary>
	public GameObject[] Bus_DummyArmy;
	public GameObject[] Bus_Lights;
	public GameObject[] BUS;
	public GameObject[] D;
	public GameObject[] Tyres;
	public GameObject[] BusTyres;
	public GameObject[] Drivers;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Car1 is checked first, so if Car1 and Car3 are both 1, index 0 wins and later branches
		// never run. The order of checks sets priority, lowest number first.
		if(PlayerPrefs.GetInt("Car1")==1){

			// Car1 maps to index 0. Entry 0 of every array is shown and entries 1 to 4 are hidden.
			Bus_Lights [0].SetActive (true);
			Bus_Lights [1].SetActive (false);
			Bus_Lights [2].SetActive (false);
			Bus_Lights [3].SetActive (false);
			Bus_Lights [4].SetActive (false);
			Drivers [0].SetActive (true);
			Drivers [1].SetActive (false);
			Drivers [2].SetActive (false);
			Drivers [3].SetActive (false);
			Drivers [4].SetActive (false);
			Bus_DummyArmy [0].SetActive (true);
			Bus_DummyArmy [1].SetActive (false);
			Bus_DummyArmy [2].SetActive (false);
			Bus_DummyArmy [3].SetActive (false);
			Bus_DummyArmy [4].SetActive (false);
			BUS [0].SetActive (true);
			BUS [1].SetActive (false);
			BUS [2].SetActive (false);
			BUS [3].SetActive (false);
			BUS [4].SetActive (false);
			D [0].SetActive (true);
			D [1].SetActive (false);
			D [2].SetActive (false);
			D [3].SetActive (false);
			D [4].SetActive (false);
			Tyres [0].SetActive (true);
			Tyres [1].SetActive (false);
			Tyres [2].SetActive (false);
			Tyres [3].SetActive (false);
			Tyres [4].SetActive (false);

		}else if(PlayerPrefs.GetInt("Car2")==1){

			// Car2 maps to index 1, and only entry 1 of each array stays active.
			Bus_Lights [0].SetActive (false);
			Bus_Lights [1].SetActive (true);
			Bus_Lights [2].SetActive (false);
			Bus_Lights [3].SetActive (false);
			Bus_Lights [4].SetActive (false);
			Drivers [0].SetActive (false);
			Drivers [1].SetActive (true);
			Drivers [2].SetActive (false);
			Drivers [3].SetActive (false);
			Drivers [4].SetActive (false);
			Bus_DummyArmy [0].SetActive (false);
			Bus_DummyArmy [1].SetActive (true);
			Bus_DummyArmy [2].SetActive (false);
			Bus_DummyArmy [3].SetActive (false);
			Bus_DummyArmy [4].SetActive (false);
			BUS [0].SetActive (false);
			BUS [1].SetActive (true);
			BUS [2].SetActive (false);
			BUS [3].SetActive (false);
			BUS [4].SetActive (false);
			D [0].SetActive (false);
			D [1].SetActive (true);
			D [2].SetActive (false);
			D [3].SetActive (false);
			D [4].SetActive (false);
			Tyres [0].SetActive (false);
			Tyres [1].SetActive (true);
			Tyres [2].SetActive (false);
			Tyres [3].SetActive (false);
			Tyres [4].SetActive (false);

		}else if(PlayerPrefs.GetInt("Car3")==1){

			// Car3 maps to index 2. The same pattern shifts one slot along.
			Bus_Lights [0].SetActive (false);
			Bus_Lights [1].SetActive (false);
			Bus_Lights [2].SetActive (true);
			Bus_Lights [3].SetActive (false);
			Bus_Lights [4].SetActive (false);
			Drivers [0].SetActive (false);
			Drivers [1].SetActive (false);
			Drivers [2].SetActive (true);
			Drivers [3].SetActive (false);
			Drivers [4].SetActive (false);
			Bus_DummyArmy [0].SetActive (false);
			Bus_DummyArmy [1].SetActive (false);
			Bus_DummyArmy [2].SetActive (true);
			Bus_DummyArmy [3].SetActive (false);
			Bus_DummyArmy [4].SetActive (false);
			BUS [0].SetActive (false);
			BUS [1].SetActive (false);
			BUS [2].SetActive (true);
			BUS [3].SetActive (false);
			BUS [4].SetActive (false);
			D [0].SetActive (false);
			D [1].SetActive (false);
			D [2].SetActive (true);
			D [3].SetActive (false);
			D [4].SetActive (false);
			Tyres [0].SetActive (false);
			Tyres [1].SetActive (false);
			Tyres [2].SetActive (true);
			Tyres [3].SetActive (false);
			Tyres [4].SetActive (false);

		}else if(PlayerPrefs.GetInt("Car4")==1){

			// Car4 maps to index 3.
			Bus_Lights [0].SetActive (false);
			Bus_Lights [1].SetActive (false);
			Bus_Lights [2].SetActive (false);
			Bus_Lights [3].SetActive (true);
			Bus_Lights [4].SetActive (false);
			Drivers [0].SetActive (false);
			Drivers [1].SetActive (false);
			Drivers [2].SetActive (false);
			Drivers [3].SetActive (true);
			Drivers [4].SetActive (false);
			Bus_DummyArmy [0].SetActive (false);
			Bus_DummyArmy [1].SetActive (false);
			Bus_DummyArmy [2].SetActive (false);
			Bus_DummyArmy [3].SetActive (true);
			Bus_DummyArmy [4].SetActive (false);
			BUS [0].SetActive (false);
			BUS [1].SetActive (false);
			BUS [2].SetActive (false);
			BUS [3].SetActive (true);
			BUS [4].SetActive (false);
			D [0].SetActive (false);
			D [1].SetActive (false);
			D [2].SetActive (false);
			D [3].SetActive (true);
			D [4].SetActive (false);
			Tyres [0].SetActive (false);
			Tyres [1].SetActive (false);
			Tyres [2].SetActive (false);
			Tyres [3].SetActive (true);
			Tyres [4].SetActive (false);

		}else if(PlayerPrefs.GetInt("Car5")==1){

			// Car5 maps to index 4, the last slot each array must hold.
			Bus_Lights [0].SetActive (false);
			Bus_Lights [1].SetActive (false);
			Bus_Lights [2].SetActive (false);
			Bus_Lights [3].SetActive (false);
			Bus_Lights [4].SetActive (true);
			Drivers [0].SetActive (false);
			Drivers [1].SetActive (false);
			Drivers [2].SetActive (false);
			Drivers [3].SetActive (false);
			Drivers [4].SetActive (true);
			Bus_DummyArmy [0].SetActive (false);
			Bus_DummyArmy [1].SetActive (false);
			Bus_DummyArmy [2].SetActive (false);
			Bus_DummyArmy [3].SetActive (false);
			Bus_DummyArmy [4].SetActive (true);
			BUS [0].SetActive (false);
			BUS [1].SetActive (false);
			BUS [2].SetActive (false);
			BUS [3].SetActive (false);
			BUS [4].SetActive (true);
			D [0].SetActive (false);
			D [1].SetActive (false);
			D [2].SetActive (false);
			D [3].SetActive (false);
			D [4].SetActive (true);
			Tyres [0].SetActive (false);
			Tyres [1].SetActive (false);
			Tyres [2].SetActive (false);
			Tyres [3].SetActive (false);
			Tyres [4].SetActive (true);

		}

	}
}
