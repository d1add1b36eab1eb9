/*
 * When an object tagged "Army1" enters this trigger, five Bus1_DummyArmy objects are shown and
 * this object hides itself, so the swap happens once.
 */
using UnityEngine;

public class Army1 : MonoBehaviour
{
    public GameObject[] Bus1_DummyArmy;
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Army1")
        {
            // Indices 0 to 4 must all be assigned.
            Bus1_DummyArmy[0].SetActive(true);
            Bus1_DummyArmy[1].SetActive(true);
            Bus1_DummyArmy[2].SetActive(true);
            Bus1_DummyArmy[3].SetActive(true);
            Bus1_DummyArmy[4].SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
