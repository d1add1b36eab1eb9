/*
 * When an object tagged "Army4" enters this trigger, five Bus4_DummyArmy objects are shown and
 * this object hides itself, so the swap happens once.
 */
using UnityEngine;

public class Army4 : MonoBehaviour
{
    public GameObject[] Bus4_DummyArmy;
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Army4")
        {
            // Indices 0 to 4 must all be assigned.
            Bus4_DummyArmy[0].SetActive(true);
            Bus4_DummyArmy[1].SetActive(true);
            Bus4_DummyArmy[2].SetActive(true);
            Bus4_DummyArmy[3].SetActive(true);
            Bus4_DummyArmy[4].SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
