/*
 * Halts traffic while the player is inside this trigger: the horn sounds, four tyres stop turning
 * and the shared Check_Traffic flags are switched. All of this is undone when the player leaves.
 */
using UnityEngine;

public class StopTraffic : MonoBehaviour
{
    public GameObject[] Tyres;
    public GameObject Horn;

    /// <summary>
    /// Runs on every physics step the player stays inside, so the same settings are reapplied each
    /// step.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Horn.SetActive(true);
            // Tyres needs at least four elements, each with a TyreRotation; later elements are
            // ignored.
            Tyres[0].GetComponent<TyreRotation>().enabled = false;
            Tyres[1].GetComponent<TyreRotation>().enabled = false;
            Tyres[2].GetComponent<TyreRotation>().enabled = false;
            Tyres[3].GetComponent<TyreRotation>().enabled = false;
            Check_Traffic.Traffic_Start = false;
            Check_Traffic.Traffic_Stop = true;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Horn.SetActive(false);
            Tyres[0].GetComponent<TyreRotation>().enabled = true;
            Tyres[1].GetComponent<TyreRotation>().enabled = true;
            Tyres[2].GetComponent<TyreRotation>().enabled = true;
            Tyres[3].GetComponent<TyreRotation>().enabled = true;
            Check_Traffic.Traffic_Start = true;
            Check_Traffic.Traffic_Stop = false;


        }
    }
}
