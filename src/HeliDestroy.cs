/*
 * Reacts to any collider tagged "Shoot" that enters this trigger. It enables the AudioSource on
 * the first HideObjects entry, hides that entry's mesh, turns off Shoot_Missile_Effect and turns
 * on Missile_Effect, Effect1 and Effect2. A repeated hit only reapplies the same states.
 */
using UnityEngine;

public class HeliDestroy : MonoBehaviour
{
    public GameObject[] HideObjects;
    public GameObject Shoot_Missile_Effect, Effect1, Effect2, Missile_Effect;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Shoot")
        {


            HideObjects[0].GetComponent<AudioSource>().enabled = true;
            HideObjects[0].GetComponent<MeshRenderer>().enabled = false;

            Shoot_Missile_Effect.SetActive(false);
            Missile_Effect.SetActive(true);
            Effect1.SetActive(true);
            Effect2.SetActive(true);

        }
    }
    void Update()
    {



    }
}
