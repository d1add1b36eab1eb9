/*
 * Holds a counter, a UI fill Image and two hit flags. This class defines no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckHit : MonoBehaviour {

	int count;

	public Image Fill;

	bool Check_Hit;
	bool Check_Hit_Active;

	
}
