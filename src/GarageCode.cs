/*
 * Drives the garage screen, where the Right and Left buttons cycle through five buses. Each
 * handler plays a click, leaves one entry of Buses and one S object active, and activates the
 * target's LOK object, except for bus 1, which has none. It also swaps the outgoing and incoming
 * R, P and L objects. RightN moves from bus N to N+1, wrapping from 5 to 1, and LeftN moves to
 * N-1, wrapping from 1 to 5. Back writes preferences and raises the static check flags so the menu
 * scripts switch views on their next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageCode : MonoBehaviour
{
    public AudioClip Click;

    /// <summary>
    /// Indexed 0 to 4 for buses 1 to 5; every Right and Left handler writes all five indices, so
    /// the array needs at least five entries.
    /// </summary>
    public GameObject[] Buses;
    public GameObject Bus;
    /// <summary>
    /// Close hides entries 0 and 1, so at least two entries are needed.
    /// </summary>
    public GameObject[] AdsNotAvaliable;
    /// <summary>
    /// Every Right and Left handler writes all five S objects, so exactly one of them stays active;
    /// Cash is swapped with Bus by FreeCash and Close.
    /// </summary>
    public GameObject S1, S2, S3, S4, S5, Cash;
    /// <summary>
    /// R, P and L objects are switched only in pairs (outgoing off, incoming on), so each handler
    /// assumes the bus it leaves is the one currently shown; otherwise two of a kind stay visible.
    /// </summary>
    public GameObject R1, R2, R3, R4, R5;
    /// <summary>
    /// These exist only for buses 2 to 5, so switching to bus 1 hides all four.
    /// </summary>
    public GameObject LOK2, LOK3, LOK4, LOK5;
    public GameObject P1, P2, P3, P4, P5;
    public GameObject L1, L2, L3, L4, L5;
    bool OnlyOnce;


    // Use this for initialization
    void Start()
    {

      



    }

    // Update is called once per frame
    void Update()
    {

        OnlyOnce = true;
    }
   
    public void Driver()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
  
    }



    /// <summary>
    /// With Main = 1 and Garage = 0 stored, raising both flags makes MainMenuCheck show the main
    /// panel and GarageCheck hide the garage on their next Update.
    /// </summary>
    public void Back()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        PlayerPrefs.SetInt("Main", 1);
        PlayerPrefs.SetInt("Restart1", 0);
        PlayerPrefs.SetInt("Garage", 0);
        PlayerPrefs.SetInt("FMode", 0);
        MainMenuCheck.Check_MainMenu = true;
        GarageCheck.Check_Garage = true;
    }
    /// <summary>
    /// Hides the bus view and shows the cash panel; Close reverses this and also hides both
    /// AdsNotAvaliable entries.
    /// </summary>
    public void FreeCash()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Bus.SetActive(false);
        Cash.SetActive(true);

    }

    public void Close()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        AdsNotAvaliable[0].SetActive(false);
        AdsNotAvaliable[1].SetActive(false);
        Bus.SetActive(true);
        Cash.SetActive(false);
    }



    /// <summary>
    /// Bus 1 to bus 2: index 1 and S2 become active, LOK2 shows, and R1, P1 and L1 are switched for
    /// R2, P2 and L2.
    /// </summary>
    public void Right1()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(true);
        Buses[2].SetActive(false);
        Buses[3].SetActive(false);
        Buses[4].SetActive(false);
        S1.SetActive(false);
        S2.SetActive(true);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
       

        LOK2.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);

        R1.SetActive(false);
        R2.SetActive(true);

        P1.SetActive(false);
        P2.SetActive(true);

        L1.SetActive(false);
        L2.SetActive(true);
    }
    /// <summary>
    /// Bus 2 to bus 3: index 2 and S3 become active, LOK3 shows, and the R, P and L objects move
    /// from 2 to 3.
    /// </summary>
    public void Right2()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(false);
        Buses[2].SetActive(true);
        Buses[3].SetActive(false);
        Buses[4].SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(true);
        S4.SetActive(false);
        S5.SetActive(false);
      
        LOK3.SetActive(true);
        LOK2.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);

        P2.SetActive(false);
        P3.SetActive(true);

        R2.SetActive(false);
        R3.SetActive(true);

        L2.SetActive(false);
        L3.SetActive(true);
    }
    /// <summary>
    /// Bus 3 to bus 4: index 3 and S4 become active, LOK4 shows, and the R, P and L objects move
    /// from 3 to 4.
    /// </summary>
    public void Right3()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(false);
        Buses[2].SetActive(false);
        Buses[3].SetActive(true);
        Buses[4].SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(true);
        S5.SetActive(false);
       

        LOK4.SetActive(true);
        LOK3.SetActive(false);
        LOK2.SetActive(false);
        LOK5.SetActive(false);



        P3.SetActive(false);
        P4.SetActive(true);

        R3.SetActive(false);
        R4.SetActive(true);

        L3.SetActive(false);
        L4.SetActive(true);
    }
    /// <summary>
    /// Bus 4 to bus 5: index 4 and S5 become active, LOK5 shows, and the R, P and L objects move
    /// from 4 to 5.
    /// </summary>
    public void Right4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(false);
        Buses[2].SetActive(false);
        Buses[3].SetActive(false);
        Buses[4].SetActive(true);
      

        LOK5.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK2.SetActive(false);

        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(true);




   
       

      

        P4.SetActive(false);
        P5.SetActive(true);

        R4.SetActive(false);
        R5.SetActive(true);

        L4.SetActive(false);
        L5.SetActive(true);
    }
    /// <summary>
    /// Wraps from bus 5 back to bus 1: index 0 and S1 become active, all LOK objects are hidden
    /// since bus 1 has none, and R, P and L move from 5 to 1.
    /// </summary>
    public void Right5()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(true);
        Buses[1].SetActive(false);
        Buses[2].SetActive(false);
        Buses[3].SetActive(false);
        Buses[4].SetActive(false);
        LOK5.SetActive(false);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK2.SetActive(false);
        S1.SetActive(true);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
    


        P5.SetActive(false);
        P1.SetActive(true);

        R5.SetActive(false);
        R1.SetActive(true);

        L5.SetActive(false);
        L1.SetActive(true);
    }
    /// <summary>
    /// Wraps from bus 1 back to bus 5: index 4 and S5 become active, LOK5 shows, and R, P and L
    /// move from 1 to 5.
    /// </summary>
    public void Left1()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(false);
        Buses[2].SetActive(false);
        Buses[3].SetActive(false);
        Buses[4].SetActive(true);
      
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(true);
      
        LOK5.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK2.SetActive(false);
    
    
        R1.SetActive(false);
        R5.SetActive(true);

        L1.SetActive(false);
        L5.SetActive(true);

        P1.SetActive(false);
        P5.SetActive(true);
    }
    /// <summary>
    /// Bus 2 to bus 1: index 0 and S1 become active, every LOK object is hidden, and R, P and L
    /// move from 2 to 1.
    /// </summary>
    public void Left2()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(true);
        Buses[1].SetActive(false);
        Buses[2].SetActive(false);
        Buses[3].SetActive(false);
        Buses[4].SetActive(false);
        LOK2.SetActive(false);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);
        S1.SetActive(true);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
      


        R2.SetActive(false);
        R1.SetActive(true);

        L2.SetActive(false);
        L1.SetActive(true);

        P2.SetActive(false);
        P1.SetActive(true);
    }
    /// <summary>
    /// Bus 3 to bus 2: index 1 and S2 become active, LOK2 shows, and R, P and L move from 3 to 2.
    /// </summary>
    public void Left3()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(true);
        Buses[2].SetActive(false);
        Buses[3].SetActive(false);
        Buses[4].SetActive(false);

        LOK2.SetActive(true);
        LOK3.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);

        S1.SetActive(false);
        S2.SetActive(true);
        S3.SetActive(false);
        S4.SetActive(false);
        S5.SetActive(false);
        
       

        R3.SetActive(false);
        R2.SetActive(true);

        L3.SetActive(false);
        L2.SetActive(true);

        P3.SetActive(false);
        P2.SetActive(true);
    }
    /// <summary>
    /// Bus 4 to bus 3: index 2 and S3 become active, LOK3 shows, and R, P and L move from 4 to 3.
    /// </summary>
    public void Left4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(false);
        Buses[2].SetActive(true);
        Buses[3].SetActive(false);
        Buses[4].SetActive(false);
        LOK3.SetActive(true);
        LOK2.SetActive(false);
        LOK4.SetActive(false);
        LOK5.SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(true);
        S4.SetActive(false);
        S5.SetActive(false);
       

        

        R4.SetActive(false);
        R3.SetActive(true);

        L4.SetActive(false);
        L3.SetActive(true);

        P4.SetActive(false);
        P3.SetActive(true);
    }
    /// <summary>
    /// Bus 5 to bus 4: index 3 and S4 become active, LOK4 shows, and R, P and L move from 5 to 4.
    /// </summary>
    public void Left5()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Buses[0].SetActive(false);
        Buses[1].SetActive(false);
        Buses[2].SetActive(false);
        Buses[3].SetActive(true);
        Buses[4].SetActive(false);
        LOK3.SetActive(false);
        LOK2.SetActive(false);
        LOK4.SetActive(true);
        LOK5.SetActive(false);
        S1.SetActive(false);
        S2.SetActive(false);
        S3.SetActive(false);
        S4.SetActive(true);
        S5.SetActive(false);
      



        R5.SetActive(false);
        R4.SetActive(true);

        L5.SetActive(false);
        L4.SetActive(true);

        P5.SetActive(false);
        P4.SetActive(true);
    }

}
