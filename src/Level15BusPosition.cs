/*
 * At start, moves Bus to a fixed world position and sets its local rotation to 90 degrees about Y.
 */
using UnityEngine;

public class Level15BusPosition : MonoBehaviour
{

    public Transform Bus;
   
    // Use this for initialization
    void Start()

    {
        Bus.position = new Vector3(1512,2697.03f,-954.64f);
        Bus.localEulerAngles = new Vector3(0,90,0);

    }
}
