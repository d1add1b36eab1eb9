/*
 * IN and OUT only play the "LeftIN" and "LeftOUT" clips on Button's Animation component; no other
 * state is kept.
 */
using UnityEngine;

public class Left : MonoBehaviour {
    public GameObject Button;

    public void IN()
    {
        Button.GetComponent<Animation>().Play("LeftIN");

       
    }
    public void OUT()
    {
        Button.GetComponent<Animation>().Play("LeftOUT");
       
    }
}
