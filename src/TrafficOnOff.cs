/*
 * Keeps the traffic spline disabled from half a second after start until the player enters this
 * trigger, which then shows Cars and re-enables the spline.
 */
using UnityEngine;

public class TrafficOnOff : MonoBehaviour
{
    public GameObject Traffic;
    public GameObject Cars;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("t1", 0.5f);

    }

    void t1()
    {
        Traffic.GetComponent<CurvySpline>().enabled = false;
        
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Cars.SetActive(true);
            Traffic.GetComponent<CurvySpline>().enabled = true;
        }
    }

}
