/*
 * Runs the bus stop scenes. Door_Open freezes the bus, swaps to the pickup camera and starts a
 * chain of Invoke calls one second apart. t1 raises the bus, t2 opens the door, and t3 sets the
 * five Army members walking. Door_Close lowers the bus and closes the door, then t4 hands control
 * back one second later. Door_DropOpen runs the drop-off in one step with no delays. Invoke waits
 * in scaled time, so with timeScale at 0 the chain stalls until time resumes.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour {

	public GameObject ParkDummy;
	public GameObject Next;
	public GameObject ArmySitActive;
	/// <summary>
	/// This GameObject field is named Time, which hides UnityEngine.Time inside the class. Any
	/// timeScale use here must spell out UnityEngine.Time.
	/// </summary>
	public GameObject Time;
	public GameObject ArmyDummyDrop;
	public GameObject LevelStartActive;
	public GameObject LevelEndActive;
	public GameObject[] Army;
	public GameObject BusPickCollider;
	public GameObject BusDoor;
	public GameObject Bus; 
	public GameObject BusAnim;
	public GameObject ControlButtons;
	public GameObject RccCamera;
	public GameObject Passengers_Pick_Camera;
	public GameObject Pick1Button;
	public GameObject Pick2Path;
	public GameObject DoorCloseButton;
	public GameObject Drop1Button;
	public GameObject ParkLC;
	public GameObject ParkLC2;
	
	/// <summary>
	/// Must come before Door_Close. It makes the bus kinematic and turns off the RCC camera, which
	/// t4 undoes later.
	/// </summary>
	public void Door_Open(){

		Time.SetActive (false);
		ParkDummy.SetActive (true);
		ArmyDummyDrop.SetActive (true);
		ArmySitActive.SetActive (true);
		BusPickCollider.GetComponent<BoxCollider> ().enabled = false;
		LevelStartActive.SetActive (false);
		ControlButtons.GetComponent<Animation> ().Play ("ControlA");
		Pick1Button.SetActive (false);
		BusPickCollider.SetActive (false);
		Passengers_Pick_Camera.SetActive (true);
		Bus.GetComponent<Rigidbody> ().isKinematic = true;
		RccCamera.SetActive (false);
 
		Invoke ("t1", 1f);

	}

	/// <summary>
	/// Fires 1 s after Door_Open and schedules t2 for 1 s later, so the door opens about 2 s after
	/// the call.
	/// </summary>
	void t1(){

		BusAnim.GetComponent<Animation> ().Play ("BusUp");
		
		Invoke ("t2", 1f);
	
	}

	void t2(){

		BusDoor.GetComponent<Animation> ().Play ("DoorOpen");

		Invoke ("t3", 1f);

	}

	/// <summary>
	/// About 3 s after Door_Open. Army needs five entries, each with Traffic and Animation
	/// components, or these lookups fail.
	/// </summary>
	void t3(){

		Army [0].GetComponent<Traffic> ().enabled = true;
		Army [1].GetComponent<Traffic> ().enabled = true;
		Army [2].GetComponent<Traffic> ().enabled = true;
		Army [3].GetComponent<Traffic> ().enabled = true;
		Army [4].GetComponent<Traffic> ().enabled = true;
		Army [0].GetComponent<Animation> ().Play ("Walk");
		Army [1].GetComponent<Animation> ().Play ("Walk");
		Army [2].GetComponent<Animation> ().Play ("Walk");
		Army [3].GetComponent<Animation> ().Play ("Walk");
		Army [4].GetComponent<Animation> ().Play ("Walk");

	}

	/// <summary>
	/// The door and bus animations start at once. Driving resumes only in t4, one second later.
	/// </summary>
	public void Door_Close(){

		BusAnim.GetComponent<Animation> ().Play ("BusDown");
		Time.SetActive (true);
		BusDoor.GetComponent<Animation> ().Play ("DoorClose");
		DoorCloseButton.SetActive (false);
		
		Invoke ("t4", 1f);

	}

	/// <summary>
	/// Restores driving. ControlB plays, the bus is no longer kinematic, the RCC camera returns,
	/// and LevelEndActive is shown.
	/// </summary>
	void t4(){
		
		ControlButtons.GetComponent<Animation> ().Play ("ControlB");
		Passengers_Pick_Camera.SetActive (false);
		Bus.GetComponent<Rigidbody> ().isKinematic = false;
		RccCamera.SetActive (true);
		LevelEndActive.SetActive (true);

	}

	/// <summary>
	/// Unlike Door_Open, the bus and door animations start together and nothing is scheduled.
	/// ArmyDrop is enabled instead of the Traffic walk.
	/// </summary>
	public void Door_DropOpen(){

		Next.SetActive (true);
		Time.SetActive (false);
		BusAnim.GetComponent<Animation> ().Play ("BusUp");
		BusDoor.GetComponent<Animation> ().Play ("DoorOpen");
		ArmyDummyDrop.GetComponent<ArmyDrop> ().enabled = true;
		Drop1Button.SetActive (false);
		BusPickCollider.GetComponent<BoxCollider> ().enabled = false;
		ControlButtons.GetComponent<Animation> ().Play ("ControlA");
		Drop1Button.SetActive (false);
		Passengers_Pick_Camera.SetActive (true);
		Bus.GetComponent<Rigidbody> ().isKinematic = true;
		ParkLC.SetActive (false);
		ParkLC2.GetComponent<BoxCollider> ().enabled = false;
		RccCamera.SetActive (false);

	}
}
