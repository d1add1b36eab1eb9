/*
 * Plays a timed drop sequence: Start and four chained Invoke callbacks each show one Army object
 * and hide a block of Army_Sit objects, and a last callback hides Levels and shows LC.
 */
using UnityEngine;

public class ArmyDrop : MonoBehaviour
{
    /// <summary>
    /// Needs five elements; Army_Sit needs twenty-five, hidden in blocks of five.
    /// </summary>
    public GameObject[] Army;
    public GameObject[] Army_Sit;
    public GameObject LC;
    public GameObject Levels;
    bool OnlyOnce;

    // Use this for initialization
    void Start()
    {
        OnlyOnce = true;
        Army[0].SetActive(true);
        Army_Sit[0].SetActive(false);
        // Invoke finds each callback by its name string, so renaming t1 to t5 breaks the chain;
        // the delays add up to t1 at 1 s, t2 at 3 s, t3 at 4 s, t4 at 5 s and t5 at 11 s after
        // Start, all in scaled time.
        Invoke("t1", 1f);
    }
    void t1()
    {
        Army[1].SetActive(true);
        Army_Sit[0].SetActive(false);
        Army_Sit[1].SetActive(false);
        Army_Sit[2].SetActive(false);
        Army_Sit[3].SetActive(false);
        Army_Sit[4].SetActive(false);
        Invoke("t2", 2f);
    }
    void t2()
    {
        Army[2].SetActive(true);
        Army_Sit[5].SetActive(false);
        Army_Sit[6].SetActive(false);
        Army_Sit[7].SetActive(false);
        Army_Sit[8].SetActive(false);
        Army_Sit[9].SetActive(false);
        Invoke("t3", 1f);
    }
    void t3()
    {
        Army[3].SetActive(true);
        Army_Sit[10].SetActive(false);
        Army_Sit[11].SetActive(false);
        Army_Sit[12].SetActive(false);
        Army_Sit[13].SetActive(false);
        Army_Sit[14].SetActive(false);
        Invoke("t4", 1f);
    }
    void t4()
    {
        Army[4].SetActive(true);
        Army_Sit[15].SetActive(false);
        Army_Sit[16].SetActive(false);
        Army_Sit[17].SetActive(false);
        Army_Sit[18].SetActive(false);
        Army_Sit[19].SetActive(false);
        Invoke("t5", 6f);
    }
    void t5()
    {
        Levels.SetActive(false);
        Army_Sit[20].SetActive(false);
        Army_Sit[21].SetActive(false);
        Army_Sit[22].SetActive(false);
        Army_Sit[23].SetActive(false);
        Army_Sit[24].SetActive(false);
        LC.SetActive(true);
    }
}
