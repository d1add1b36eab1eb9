/*
 * Plays a timed intro, then hands control to the bus. Start shows the first intro camera and Heli
 * and schedules t2, t1 and t3. Next lets physics move Bus, and one second later t4 clears Check so
 * pending intro steps do nothing, then swaps the intro objects for Bus, RccCamera and
 * ControlPannels.
 */
using UnityEngine;

public class StartCamera : MonoBehaviour
{
    public GameObject Description_Pannel1;
    /// <summary>
    /// Inside this class, Time names this field, not UnityEngine.Time.
    /// </summary>
    public GameObject Time;
    public GameObject BW;
    public GameObject Bus;
    public GameObject RccCamera;
    public GameObject ControlPannels;
    public GameObject StartCamera1;
    public GameObject StartCamera2;
    public GameObject Army;
    public GameObject Heli;
    public GameObject InstructionPannel;
    /// <summary>
    /// Only t4 clears this; t1, t2 and t3 act only while it is true.
    /// </summary>
    bool Check;

    void Start()
    {
        StartCamera1.SetActive(true);
        Check = true;
        StartCamera1.SetActive(true);
        Heli.SetActive(true);
        // Invoke finds methods by name. Trace: BW shows at 10 s, the cameras swap at 11 s and BW
        // hides at 12 s.
        Invoke("t1", 11);
        Invoke("t2", 10);
        Invoke("t3", 12);

    }

    void t1()
    {
        if (Check == true)
        {
            Description_Pannel1.SetActive(true);
            StartCamera1.SetActive(false);
            StartCamera2.SetActive(true);
            InstructionPannel.SetActive(true);
            Army.SetActive(true);
            Heli.SetActive(true);
            StartCamera1.SetActive(false);
            Heli.SetActive(false);
        }
    }

    void t2()
    {
        if (Check == true)
        {
            BW.SetActive(true);
        }
    }

    void t3()
    {
        if (Check == true)
        {
            BW.SetActive(false);
        }
    }

    public void Next()
    {
        BW.SetActive(true);
        Bus.GetComponent<Rigidbody>().isKinematic = false;
        Time.SetActive(true);
        Invoke("t4", 1);
    }

    void t4()
    {
        Check = false;
        ControlPannels.SetActive(true);
        StartCamera1.SetActive(false);
        StartCamera2.SetActive(false);
        InstructionPannel.SetActive(false);
        Army.SetActive(false);
        Heli.SetActive(false);
        StartCamera1.SetActive(false);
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
