using UnityEngine;

public class Boy_Play : MonoBehaviour
{
    public GameObject Boy1;
    public GameObject Boy2;
    // Use this for initialization
    void Start()
    {
        Boy1.SetActive(true);
        Boy2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Queues another t1 every frame. Each call leaves Boy1 hidden and Boy2 shown.
        Invoke("t1", 3f);

    }
    void t1()
    {
        Boy1.SetActive(false);
        Boy2.SetActive(true);
    }
}
