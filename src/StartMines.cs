using UnityEngine;

/// <summary>
/// Shows M1 at start and swaps it for M2 half a second later.
/// </summary>
public class StartMines : MonoBehaviour
{ 
    public GameObject M1;
    public GameObject M2;
    // Start is called before the first frame update
    void Start()
    {
        M1.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {
        Invoke("t1", 0.5f);

    }

    void t1()
    {
        M1.SetActive(false);
        M2.SetActive(true);

    }
}
