/*
 * Runs a short timed intro before the player drives. Start shows Heli and schedules t1 to show the
 * description, Time and instruction panels at 7 s. Next lets physics move Bus, and a second later
 * t4 clears Check, turns on the driving objects and StartPath, hides the intro objects and
 * schedules t5 to hide BW.
 */
using UnityEngine;

public class StartScriptLevel2 : MonoBehaviour
{
    public GameObject Description_Pannel1;
    public GameObject Time;
    public GameObject StartPath;
    public GameObject BW;
    public GameObject Bus;
    public GameObject RccCamera;
    public GameObject ControlPannels;
    public GameObject Heli;
    public GameObject InstructionPannel;
    bool Check;
    // Start is called before the first frame update
    void Start()
    {

        Check = true;
        Heli.SetActive(true);

        
        // If Next is called at 3 s, t4 runs at 4 s and clears Check, so t1 at 7 s skips its body.
        Invoke("t1", 7);
        Invoke("t2", 6);
        Invoke("t3", 5);


    }
    void t1()

    {

        if (Check == true)
        {
            Description_Pannel1.SetActive(true);
            Time.SetActive(true);

            InstructionPannel.SetActive(true);
        }
    }
    void t2()
    {
        if (Check == true)
        {

        }
    }
    void t3()
    {
        if (Check == true)
        {

        }
    }

    public void Next()
    {
        BW.SetActive(true);
        // With isKinematic off, physics forces and gravity move the Bus.
        Bus.GetComponent<Rigidbody>().isKinematic = false;
        print("Work");
        Invoke("t4", 1);


    }
    void t4()
    {
        Check = false;
        ControlPannels.SetActive(true);
        StartPath.SetActive(true);
        InstructionPannel.SetActive(false);
        Heli.SetActive(false);
        Bus.SetActive(true);
        RccCamera.SetActive(true);
        Invoke("t5", 1);

    }
    void t5()
    {
        BW.SetActive(false);
    }

}
