/*
 * When an object tagged "Army2" enters this trigger, five Bus2_DummyArmy objects are shown and
 * this object hides itself, so the swap happens once.
 */
using UnityEngine;

public class Army2 : MonoBehaviour
{
    public GameObject[] Bus2_DummyArmy;
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Army2")
        {
            // Indices 0 to 4 must all be assigned.
            Bus2_DummyArmy[0].SetActive(true);
            Bus2_DummyArmy[1].SetActive(true);
            Bus2_DummyArmy[2].SetActive(true);
            Bus2_DummyArmy[3].SetActive(true);
            Bus2_DummyArmy[4].SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
