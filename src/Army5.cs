/*
 * When an object tagged "Army5" enters this trigger, five Bus5_DummyArmy objects and CloseDoor are
 * shown, then this object hides itself so the swap happens once.
 */
using UnityEngine;

public class Army5 : MonoBehaviour
{
    public GameObject CloseDoor;
    public GameObject[] Bus5_DummyArmy;
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Army5")
        {
            // Indices 0 to 4 must all be assigned.
            Bus5_DummyArmy[0].SetActive(true);
            Bus5_DummyArmy[1].SetActive(true);
            Bus5_DummyArmy[2].SetActive(true);
            Bus5_DummyArmy[3].SetActive(true);
            Bus5_DummyArmy[4].SetActive(true);
            CloseDoor.SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
