/*
 * Button handlers for pausing, resuming and leaving a run. The pause handlers show a panel and set
 * Time.timeScale to 0, and the resume handlers play the click, hide that panel and set it back to
 * 1. The leave handlers write PlayerPrefs flags (Main, Garage, FMode, SMode, Restart1, Level) and
 * reload the "Environment" scene, so the flag values decide what that scene shows on load.
 * Time.timeScale is global and survives a scene load, so each leave handler sets it to 1 to stop a
 * paused run from loading frozen.
 */
using UnityEngine;

public class ButtonsCode : MonoBehaviour {

	public GameObject MainMenuP;
	public GameObject GarageP;
	public GameObject N_Advanced;
	public GameObject Load;
	public GameObject MLoad;
	public GameObject RCCMainCamera;
	public GameObject PausePannel;
	public GameObject FreeModePausePannel;
	public GameObject LevelComplete;
	public AudioClip Click;
	private bool OnlyOnce;
	private bool OnlyOnce2;
	private bool OnlyOnce3;

	void Start () {
		OnlyOnce = true;
		OnlyOnce2 = true;
		OnlyOnce3 = true;
	}

	public void FreeModePause(){

		FreeModePausePannel.SetActive (true);
		// A scale of 0 halts physics and scaled time while the panel is up. FreeModeResume puts it
		// back.
		Time.timeScale = 0;
		
	}

	public void FreeModeResume(){
		
		AudioSource.PlayClipAtPoint (Click, transform.position);
		FreeModePausePannel.SetActive (false);
		Time.timeScale = 1;
		
	}

	public void Pause(){

		PausePannel.SetActive (true);
		Time.timeScale = 0;

	}

	public void Resume(){

		AudioSource.PlayClipAtPoint (Click, transform.position);
		PausePannel.SetActive (false);
		Time.timeScale = 1;

	}

	public void RestartFreeMode(){

		if(PlayerPrefs.GetInt("ADS")!=1){
		}
		// Each restart or menu path raises this RestartCode static before the reload, except Next.
		RestartCode.Cam = true;
		PlayerPrefs.SetInt ("Level", 0);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage",0);
		// Only this path writes FMode 1. FreeModeCheck reads it to show the free-mode object after
		// the reload.
		PlayerPrefs.SetInt ("FMode",1);
		PlayerPrefs.SetInt ("SMode",0);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Time.timeScale = 1;
		Application.LoadLevel ("Environment");

	}

	/// <summary>
	/// Unlike RestartFreeMode, this writes FMode 0 and leaves Level unchanged.
	/// </summary>
	public void Restart(){

		RestartCode.Cam = true;
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage",0);
		PlayerPrefs.SetInt ("FMode",0);
		PlayerPrefs.SetInt ("SMode",0);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Time.timeScale = 1;
		Application.LoadLevel ("Environment");
	}

	public void Next(){

		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.LoadLevel("Environment");

		if(PlayerPrefs.GetInt("ADS")!=1){
		}
		Time.timeScale = 1;
		// Next clears only Level. Main, Garage, FMode and the other flags keep their earlier
		// values.
		PlayerPrefs.SetInt ("Level", 0);

	}


	/// <summary>
	/// Plays the click and clears Restart1 only, with no panel change and no scene load.
	/// </summary>
	public void Main(){

		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("Restart1",0);

	}


	/// <summary>
	/// Sets Main to 1 and every other mode flag to 0, so the reloaded scene sees a menu request.
	/// The menu and loading panels are shown while the load runs.
	/// </summary>
	public void MainMenu(){

		AudioSource.PlayClipAtPoint (Click, transform.position);
		MainMenuP.SetActive (true);
		RestartCode.Cam = true;
		Load.SetActive (true);
		PausePannel.SetActive(false);
		FreeModePausePannel.SetActive (false);
		RCCMainCamera.SetActive (false);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("Main", 1);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage",0);
		PlayerPrefs.SetInt ("FMode",0);
		PlayerPrefs.SetInt ("SMode",0);
		PlayerPrefs.SetInt ("Level", 0);
		Application.LoadLevel("Environment");

	}

	/// <summary>
	/// Same as MainMenu, but Garage is the flag set to 1, and the garage and MLoad panels are
	/// shown.
	/// </summary>
	public void Garage(){

		MLoad.SetActive (true);
		GarageP.SetActive (true);
		Time.timeScale = 1;
		PausePannel.SetActive(false);
		FreeModePausePannel.SetActive (false);
		RCCMainCamera.SetActive (false);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("Main", 0);
		PlayerPrefs.SetInt ("Restart1", 0);
		PlayerPrefs.SetInt ("Garage",1);
		PlayerPrefs.SetInt ("FMode",0);
		PlayerPrefs.SetInt ("SMode",0);
		PlayerPrefs.SetInt ("Level", 0);
		Application.LoadLevel("Environment");

	}

}
