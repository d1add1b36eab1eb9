using UnityEngine;

/// <summary>
/// Turns on the level and timer at once; traffic starts moving 1 s later.
/// </summary>
public class StartScript : MonoBehaviour
{
    public GameObject Level;
    public GameObject Time;
    public GameObject Traffic;
    // Start is called before the first frame update
    void Start()
    {
        Level.SetActive(true);
        Time.SetActive(true);
        Invoke("T1", 1);

    }


    void T1()
    {
        Traffic.GetComponent<CurvySpline>().enabled = true ;
    }
}
