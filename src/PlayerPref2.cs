/*
 * Saves Lock3 as 1 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class PlayerPref2 : MonoBehaviour
{
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            PlayerPrefs.SetInt("Lock3", 1);
        }
    }
}
