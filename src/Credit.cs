/*
 * Runs a two-minute cooldown kept in PlayerPrefs, so it survives restarts. TwoStarButton saves the
 * current time as a string under "H", clears CLICK2 and shows the timer. Each Update, TimeCheck
 * parses that string back. Once two minutes have passed it shows spin, sets CLICK2 to 1 and writes
 * "Free"; before that it shows a countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Credit : MonoBehaviour {

	public AudioClip Click;
	bool showstartapp;
	public GameObject spin;
	public GameObject Timer;
	public Text RTime;

	// Use this for initialization
	void Start () {
		
	}

	public void TwoStarButton(){

		AudioSource.PlayClipAtPoint (Click, transform.position);
	
		AudioSource.PlayClipAtPoint (Click, transform.position);

		PlayerPrefs.SetInt ("CLICK2", 0);

		System.DateTime time = System.DateTime.Now;
		string value = System.Convert.ToString (time);
		PlayerPrefs.SetString ("H", value);
		Timer.SetActive(true);
		spin.SetActive (false);

	}

	void Update(){
		
		TimeCheck ();

	}

	public void TimeCheck(){

		if (PlayerPrefs.HasKey ("H")) {
			
			// The string written by Convert.ToString is parsed back with Convert.ToDateTime, using
			// the current culture both ways.
			string p = PlayerPrefs.GetString ("H");
			System.DateTime d = System.Convert.ToDateTime (p);

			System.DateTime CTime = System.DateTime.Now;
			System.TimeSpan Differ = CTime.Subtract (d);

			if (Differ.TotalMinutes >= 2) {

				spin.SetActive (true);

				PlayerPrefs.SetInt ("CLICK2", 1);

				RTime.text = "Free";

			} else {

				spin.SetActive (false);
				Timer.SetActive (true);

				// Counts down from 1:59. For 45 s elapsed, Minutes is 0 and Seconds is 45, giving
				// "1:14". For 1 min 30 s elapsed, it gives "0:29".
				RTime.text = (1 - Differ.Minutes).ToString () + ":" + (59 - Differ.Seconds).ToString ("D2");

			}

		}

	}
}
