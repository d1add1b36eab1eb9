/*
 * Plus prints "ok" to the console and shows DriverPannel.
 */
using UnityEngine;

public class DriverNameAddition : MonoBehaviour {

	public GameObject DriverPannel;

	public void Plus(){
		
		print ("ok");
		DriverPannel.SetActive (true);

	}
}
