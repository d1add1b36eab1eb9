/*
 * Plays the RightIN or RightOUT clip on the Button object's Animation component.
 */
using UnityEngine;

public class Right : MonoBehaviour {

    public GameObject Button;

	public void IN()
    {
        Button.GetComponent<Animation>().Play("RightIN");
    }

    public void OUT()
    {
        Button.GetComponent<Animation>().Play("RightOUT");
    }

}
