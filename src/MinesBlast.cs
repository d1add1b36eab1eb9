/*
 * When a Player-tagged collider enters the trigger, the mine swaps to an explosion and timed
 * Invoke calls run the aftermath: at 0.4 s t1 shows the wrecked bus and stops driving, at 1 s t4
 * hides Blast, at 1.5 s t3 freezes the Bus rigidbody.
 */
using UnityEngine;

public class MinesBlast : MonoBehaviour
{
    public GameObject Front;
    public GameObject BusGlass,GameOver,Bus,ControllButtons;
    public GameObject Blast,BusBlast,Effect,Mines;

    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Player") {
            Front.SetActive(false);
            Blast.SetActive(true);
            Effect.SetActive(true);
            Mines.SetActive(false);
            Invoke("t1", 0.4f);
            Invoke("t3", 1.5f);
            Invoke("t4", 1f);
        }
    }
    void t4()
    {
        Blast.SetActive(false);
    }
    void t3() {
        Bus.GetComponent<Rigidbody>().isKinematic = true;
    }
    void t1() {
        BusGlass.SetActive(true);
        BusBlast.SetActive(true);
        Bus.GetComponent<RCC_CarControllerV3>().enabled=false;
        ControllButtons.SetActive(false);
        // GameOver appears 8 s after t1 runs, so about 8.4 s after impact.
        Invoke("t2" , 8f);
    }
    void t2() {
        GameOver.SetActive(true);
    }
}
