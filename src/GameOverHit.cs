/*
 * Holds static flags Level1 to Level14, GO and Hit1 to Hit5, shared by all instances and any other
 * class. It also holds instance references to ad objects, a glass object, counters and a game-over
 * panel. The only method here, Start, is empty.
 */
using UnityEngine;

public class GameOverHit : MonoBehaviour {

	bool Unity_Ad;
	bool Ad_Check;
	public GameObject[] Ads;
	public GameObject Static_Ad_Pannel;

	/// <summary>
	/// Static fields belong to the type, not the scene, so these values carry over between scene
	/// loads until something resets them.
	/// </summary>
	public static bool Level1;
	public static bool Level2;
	public static bool Level3;
	public static bool Level4;
	public static bool Level5;
	public static bool Level6;
	public static bool Level7;
	public static bool Level8;
	public static bool Level9;
	public static bool Level10;
	public static bool Level11;
	public static bool Level12;
	public static bool Level13;
	public static bool Level14;
	public static bool GO;
	public static bool Hit1;
	public static bool Hit2;
	public static bool Hit3;
	public static bool Hit4;
	public static bool Hit5;

	public GameObject Glass;
	public GameObject[] Counter;
	public GameObject GameOver_Pannel;
	bool OnlyOnce;

	void Start () {
	
	}
	
}
