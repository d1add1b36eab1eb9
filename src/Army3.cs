/*
 * When an object tagged "Army3" enters this trigger, five Bus3_DummyArmy objects are shown and
 * this object hides itself, so the swap happens once.
 */
using UnityEngine;

public class Army3 : MonoBehaviour
{
    public GameObject[] Bus3_DummyArmy;
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Army3")
        {
            // Indices 0 to 4 must all be assigned.
            Bus3_DummyArmy[0].SetActive(true);
            Bus3_DummyArmy[1].SetActive(true);
            Bus3_DummyArmy[2].SetActive(true);
            Bus3_DummyArmy[3].SetActive(true);
            Bus3_DummyArmy[4].SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
