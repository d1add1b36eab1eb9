/*
 * IN shows the four Hand_Brake objects, plays the "HandBrakeIN" animation, sets
 * PickPassenger1.Check_Brake, and schedules t1 to make the bus rigidbody kinematic one second
 * later. OUT clears Check, hides the objects, makes the rigidbody non-kinematic again and plays
 * "HandBrakeOUT". Check links the two, so an OUT within that second cancels the pending freeze.
 */
using UnityEngine;

public class HandBrake : MonoBehaviour
{
    public GameObject Bus;
    public GameObject[] Hand_Brake;
    public GameObject Button;

    bool Check;


    void start()
    {




    }

    void Update()
    {




    }
    public void IN()
    {
        Hand_Brake[0].SetActive(true);
        Hand_Brake[1].SetActive(true);
        Hand_Brake[2].SetActive(true);
        Hand_Brake[3].SetActive(true);
        Button.GetComponent<Animation>().Play("HandBrakeIN");

        PickPassenger1.Check_Brake = true;
        print("work");

        // Check is set right after scheduling, and t1 runs at least one second later, so it still
        // sees this value unless OUT intervenes.
        Invoke("t1", 1);

        Check = true;

    }
    public void OUT()
    {
        Check = false;

        Hand_Brake[0].SetActive(false);
        Hand_Brake[1].SetActive(false);
        Hand_Brake[2].SetActive(false);
        Hand_Brake[3].SetActive(false);
        Bus.GetComponent<Rigidbody>().isKinematic = false;
        Button.GetComponent<Animation>().Play("HandBrakeOUT");
    }

    /// <summary>
    /// If OUT ran after IN, Check is false and the bus stays dynamic. Each IN call schedules its
    /// own t1, so repeated presses give repeated checks.
    /// </summary>
    void t1()
    {
        if (Check)
        {

       
        Bus.GetComponent<Rigidbody>().isKinematic = true;
        }
    }
}
