/*
 * When a Player-tagged collider enters, saves 1 under the PlayerPrefs key named by A.
 */
using UnityEngine;

public class PlayerPref1 : MonoBehaviour
{
    public string A;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            PlayerPrefs.SetInt(A, 1);
        }
    }

}
