/*
 * Saves Lock4 as 1 when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class PlayerPref3 : MonoBehaviour
{
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            PlayerPrefs.SetInt("Lock4", 1);
        }
    }
}
