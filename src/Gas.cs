/*
 * IN plays "GasIN" on Button and shows the four Gas_ objects, and OUT plays "GasOUT" and hides
 * them again. Gas_ needs at least four entries, since indices 0 to 3 are written.
 */
using UnityEngine;

public class Gas : MonoBehaviour
{
    public GameObject Button;
    public GameObject[] Gas_;
    public void IN()
    {
        Button.GetComponent<Animation>().Play("GasIN");
        Gas_[0].SetActive(true);
        Gas_[1].SetActive(true);
        Gas_[2].SetActive(true);
        Gas_[3].SetActive(true);

    }
    public void OUT()
    {
        Button.GetComponent<Animation>().Play("GasOUT");
        Gas_[0].SetActive(false);
        Gas_[1].SetActive(false);
        Gas_[2].SetActive(false);
        Gas_[3].SetActive(false);

    }
}
