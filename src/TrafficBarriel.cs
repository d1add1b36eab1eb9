/*
 * Raises the barrel when the player or a traffic vehicle enters this trigger and lowers it when
 * one leaves, by playing named clips on Barrel's Animation component.
 */
using UnityEngine;

public class TrafficBarriel : MonoBehaviour
{
    public GameObject Barrel;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "Traffic")
        {
            Barrel.GetComponent<Animation>().Play("Barrel_UP");
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "Traffic")
        {
            Barrel.GetComponent<Animation>().Play("Barrel_DOWN");

        }

    }
}
